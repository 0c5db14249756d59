/*
 * Subclasses the ASP.NET radio button with binding and validation settings: the bound field, an
 * optional format expression, a user-facing field name, a required flag and where error output
 * goes. Each is a plain property over a private field with no checks. Checked is the property the
 * designer selects first.
 */
namespace Westwind.WebConnection.WebControls {
    
	[System.Drawing.ToolboxBitmap(typeof(System.Web.UI.WebControls.RadioButton))]
	[System.Web.UI.ToolboxData("<{0}:wwWebRadioButton runat='server' />")]
	[System.ComponentModel.DefaultProperty("Checked")]
	public class wwWebRadioButton : System.Web.UI.WebControls.RadioButton { 
        /// <summary>
        /// Any int is accepted; the default of 1 is the first layout code in the description.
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

		/// <summary>
		/// The leading '=' convention is not parsed here; the string is stored verbatim.
		/// </summary>
		private string _ControlSourceFormat="";
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string.")]
		public string ControlSourceFormat 
		{
			get { return _ControlSourceFormat; }
			set { _ControlSourceFormat = value;  }
		}

		private string _ControlSource="";
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Database field, variable or property that this control is bound to")]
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
        /// Empty constructor; defaults come from the field initializers.
        /// </summary>
        public wwWebRadioButton()
        {
        }
    }
}
