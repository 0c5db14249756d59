/*
 * Subclasses the ASP.NET link button with three stored strings: a click handler name, a subject
 * and a message body. It hides PostBackUrl and OnClientClick from the property grid through
 * overrides that pass straight to the base members.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

#endregion


namespace Westwind.WebConnection.WebControls {
	[ToolboxBitmap(typeof(System.Web.UI.WebControls.LinkButton)),
	  ToolboxData("<{0}:wwWebLinkButton runat='server' />")]
	public class wwWebLinkButton : LinkButton {
        private string _Click = "";
		[Category("Web Connection Events"),
		Description("VFP Method that is fired when the checkbox is selected and AutoPostBack is true.")]
		public string Click 
		{
			get { return _Click; }
			set { _Click = value;  }
		}
	   
	    /// <summary>
	    /// Subject and Message are stored unchanged; this class builds no mail link or markup from
	    /// them.
	    /// </summary>
	    private string _Subject="";
	    [Description("The subject that pops up as part of the email message.")]
	    public string Subject 
	    {
		    get { return _Subject; }
		    set { _Subject = value;  }
	    }

	    private string _Message="";
	    [Description("The message body that pops up as part of the email message.")]
	    public string Message 
	    {
		    get { return _Message; }
		    set { _Message = value;  }
	    }
	    
        [Browsable(false)]
	    public override string PostBackUrl 
	    {
		    get { return base.PostBackUrl;  }
		    set { base.PostBackUrl = value; }
        }

        [Browsable(false)]
	    public override string OnClientClick 
	    {
	        get { return base.OnClientClick;  }
	        set { base.OnClientClick = value; }
	    }
    /// <summary>
    /// Empty constructor; defaults come from the field initializers.
    /// </summary>
    public wwWebLinkButton() {
    }
}
}
