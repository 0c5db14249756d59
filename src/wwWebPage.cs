/*
 * Adds a page-level settings holder, derived from PlaceHolder, that records the generated source
 * file path, error icon URL, session state flag, caching values and authentication mode. The
 * toolbox template inserts the tag with an id and a GeneratedSourceFile value that ask for a class
 * name and a PRG path. It is followed by an HTML comment listing those steps. No logic runs here;
 * every property reads and writes its backing field.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion


namespace Westwind.WebConnection.WebControls
{
	[ToolboxData("\r\n<{0}:wwWebPage runat=\"server\" id=\"PUT_YOUR_CLASS_NAME_HERE\"\r\n              GeneratedSourceFile=\"*** put your PRG file path here (Demo/helloworld_page.prg) ***\" />\r\n\r\n<!-- \r\n     * Set the name of your class in the ID property\r\n     * Set the GeneratedSourceFile at a PRG file in your FoxPro project directory\r\n     * Remove this block of comment text\r\n-->\r\n")]
	[ToolboxBitmap(typeof(System.Web.UI.WebControls.WebParts.PageCatalogPart))]
	public class wwWebPage : System.Web.UI.WebControls.PlaceHolder {

        /// <summary>
        /// This backing field is declared at the top while the others follow the properties. Field
        /// order has no effect in C#.
        /// </summary>
        private int _CacheDuration=0;


		[Description("The name of the generated FoxPro PRG file. Path should be relative to the current FoxPro Path (ie. 'webcontrols\\Default_page.prg').")]
		public string GeneratedSourceFile 
		{
			get { return _GeneratedSourceFile; }
			set { _GeneratedSourceFile = value;  }
		}


		[Description("The Url of the image that is used to display errors next to controls.")]
		public string ErrorIconUrl 
		{
			get { return _ErrorIconUrl; }
			set { _ErrorIconUrl = value;  }
		}


		public bool EnableSessionState 
		{
			get { return _EnableSessionState; }
			set { _EnableSessionState = value;  }
		}
	
    	[Description("If this control item can be cached specify the time for the cache")]
	    [System.ComponentModel.DefaultValue("")]
	    public int CacheDuration 
	    {
		    get { return _CacheDuration; }
		    set { _CacheDuration = value;  }
	    }
       
    	[Description("If a CacheTimeout is specified you can also specify a CacheKey to allow sharing the content of the control")]
	    [System.ComponentModel.DefaultValue("")]
	    public string CacheKey 
	    {
		    get { return _CacheKey; }
		    set { _CacheKey = value;  }
	    }

    	[Description("Determines how the Authenticate method checks for authentication of the user")]
        public AuthenticationModes AuthenticationMode 
        {
            get { return _AuthenticationMode; }
            set { _AuthenticationMode = value; }
        }

        private string _GeneratedSourceFile = "";
        /// <summary>
        /// Default icon path for error markers. It is stored as given; this class does no URL
        /// resolution.
        /// </summary>
        private string _ErrorIconUrl = "~images/warning.gif";
        private bool _EnableSessionState = false;
        private string _CacheKey="";
        /// <summary>
        /// Has no access modifier, so the field is private; the mode starts as Basic.
        /// </summary>
        AuthenticationModes _AuthenticationMode = AuthenticationModes.Basic;
		    
               
        public wwWebPage()
        {
        }

	}
}
