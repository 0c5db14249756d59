/*
 * Subclasses the ASP.NET image button to add a disabled-state image URL and a click handler name,
 * both stored as plain strings. It also hides PostBackUrl and OnClientClick from the designer by
 * overriding them with pass-through accessors.
 */
namespace Westwind.WebConnection.WebControls {

	[System.Web.UI.ToolboxData("<{0}:wwWebImageButton runat='server' />")]
	[System.Drawing.ToolboxBitmap(typeof(System.Web.UI.WebControls.ImageButton))]
	public class wwWebImageButton : System.Web.UI.WebControls.ImageButton {
		private string _DisabledImageUrl="";
        /// <summary>
        /// The Editor attribute gives this property the designer's image URL picker. An empty value
        /// is stored as given, and nothing in this class swaps the image.
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Editor("System.Web.UI.Design.ImageUrlEditor", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("The URL to an image used when enabled=.F.. If not provided the ImageUrl is used ")]
		public string DisabledImageUrl 
		{
			get { return _DisabledImageUrl; }
			set { _DisabledImageUrl = value;  }
		}
	
        [System.ComponentModel.Browsable(false)]
	    public override string PostBackUrl 
	    {
		    get { return base.PostBackUrl;  }
		    set { base.PostBackUrl = value; }
	    }

		private string _Click="";
		[System.ComponentModel.Description("VFP Method that is fired when the checkbox is selected and AutoPostBack is true.")]
		[System.ComponentModel.Category("Web Connection Events")]
		public string Click 
		{
			get { return _Click; }
			set { _Click = value;  }
		}

        [System.ComponentModel.Browsable(false)]
        public override string OnClientClick 
	    {
		    get { return base.OnClientClick;  }
		    set { base.OnClientClick = value; }
	    }
    }
}
