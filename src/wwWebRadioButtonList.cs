/*
 * Subclasses the ASP.NET radio button list with the same binding and validation settings as the
 * single radio button, plus the name of a handler for selection changes. All of them are stored
 * unchanged in private fields. SelectedValue is the designer's default property, and the toolbox
 * reuses the radio button icon.
 */
namespace Westwind.WebConnection.WebControls {

	[System.Web.UI.ToolboxData("<{0}:wwWebRadioButtonList runat='server' />")]
	[System.Drawing.ToolboxBitmap(typeof(System.Web.UI.WebControls.RadioButton))]
	[System.ComponentModel.DefaultProperty("SelectedValue")]
	public class wwWebRadioButtonList : System.Web.UI.WebControls.RadioButtonList {
        /// <summary>
        /// No range check, so values outside 1 to 3 are kept as set.
        /// </summary>
        private int _ErrorMessageLocation=1;
		[System.ComponentModel.Description("1 - Icon to right  2 - Icon and text below  3 - Text below")]
		public int ErrorMessageLocation 
		{
			get { return _ErrorMessageLocation; }
			set { _ErrorMessageLocation = value;  }
		}


        private string _UserFieldName="";
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("The name the user sees if there's a problem with this field.")]
		public string UserFieldName 
		{
			get { return _UserFieldName; }
			set { _UserFieldName = value;  }
		}

		private string _ControlSourceFormat="";
		[System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string.")]
		public string ControlSourceFormat 
		{
			get { return _ControlSourceFormat; }
			set { _ControlSourceFormat = value;  }
		}

		private string _ControlSource="";
		[System.ComponentModel.Description("Database field, variable or property that this control is bound to")]
		[System.ComponentModel.DefaultValue("")]
		public string ControlSource 
		{
			get { return _ControlSource; }
			set { _ControlSource = value;  }
		}

		private bool _IsRequired=false;
		[System.ComponentModel.Description("Determines if this field can be left blank")]
		[System.ComponentModel.DefaultValue(false)]
		public bool IsRequired 
		{
			get { return _IsRequired; }
			set { _IsRequired = value;  }
		}

        /// <summary>
        /// Unlike the other string fields here, this one has no initializer, so Change returns null
        /// until something assigns it.
        /// </summary>
        private string _Change;
		[System.ComponentModel.Category("Web Connection Events")]
		[System.ComponentModel.Description("Fires when the button selection is changed.")]
		public string Change 
		{
			get { return _Change; }
			set { _Change = value;  }
		}

        /// <summary>
        /// Empty constructor; defaults come from the field initializers.
        /// </summary>
        public wwWebRadioButtonList()
        {
        }

    }
}
