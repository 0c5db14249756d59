/*
 * Renders a login box as a hand-built HTML table: an optional title row, username and password
 * inputs, and a button. Labels, widths, padding and centering come from its properties. Render
 * writes all the markup itself and never calls the base render, so WebControl's own outer tag and
 * style attributes are not emitted; only CssClass and Width are copied into the table. The render
 * mode, session variable name, security class, login handler and user message are stored but not
 * read by Render.
 */
#region

using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web;
using System.Web.UI.HtmlControls;

#endregion


namespace Westwind.WebConnection.WebControls 
{
	/// <summary>
	/// Provides Login to a Web Connection page. Allows checking for login via a custom
	/// security class, or a simple WebConnection session variable that the control can
	/// set.
	/// </summary>
	[ToolboxBitmap(typeof(System.Web.UI.WebControls.LoginView)),
	  ToolboxData("<{0}:wwWebLogin runat='server' />")]
	public class wwWebLogin : WebControl 
	{
		/// <summary>
		/// Runs before markup or designer values are applied, so markup can still replace CssClass.
		/// Otherwise the table gets class='LoginDisplay'.
		/// </summary>
		public wwWebLogin()
		{	
            CssClass = "LoginDisplay";
		}
	
        /// <summary>
        /// Written as-is into the table's cellpadding attribute; the default of 3 gives
        /// cellpadding='3'.
        /// </summary>
        private int _CellPadding = 3;
        [ Category("Behavior"),
          DefaultValue(3),
          Description("If set centers the control.")]
		public int CellPadding 
		{
            get { return _CellPadding; }
            set { _CellPadding = value; }
        }
        

		private bool _Center = false;
		[DefaultValue(false),
		Category("Behavior"),
		Description("Determines whether the control is centered.")]
		public bool Center 
		{
			get { return _Center; }
			set { _Center = value;  }
		}
		
		
		/// <summary>
		/// Username and Password go into the value attributes of the two inputs, so whatever is set
		/// here appears pre-filled when the box renders.
		/// </summary>
		private string _Username="";
		[Description("Reads or writes the username for the control."),
		Category("Login"),
		DefaultValue("")]
		public string Username 
		{
			get { return _Username; }
			set { _Username = value;  }
		}

			
		private string _Password="";
		[Description("Reads or writes the password for the control."),
		Category("Login"),
		DefaultValue("")]
		public string Password
		{
			get { return _Password; }
			set { _Password = value;  }
		}

		private string _UsernameLabel="Username:";
		[DefaultValue("Username:")]
		[Category("Login")]
		[Description("The text of the label used for the username field.")]
		public string UsernameLabel 
		{
			get { return _UsernameLabel; }
			set { _UsernameLabel = value;  }
		}

        private string _PasswordLabel = "Password:";
        [DefaultValue("Password:")]
        [Category("Login")]
        [Description("The label placed before the password.")]
        public string PasswordLabel
        {
            get { return this._PasswordLabel; }
            set { _PasswordLabel = value; }
        }

		private string _LoginButtonText = "Login";
		[DefaultValue("Login")]
		[Category("Login")]
		[Description("The text of the Login button.")]
		public string LoginButtonText 
		{
			get { return _LoginButtonText; }
			set { _LoginButtonText = value;  }
		}

		private string _TitleText="Login";
		[DefaultValue("Login")]
		[Category("Login")]
		[Description("The text to display as the header title for login box. If blank no header is shown")]
		public string TitleText 
		{
			get { return _TitleText; }
			set { _TitleText = value;  }
		}

		private string _TitleClass="LoginHeader";
		[DefaultValue("LoginHeader"),
		Category("Behavior"),
		Description("Class used to format the title header.")]
		public string TitleClass 
		{
			get { return _TitleClass; }
			set { _TitleClass = value;  }
		}

		/// <summary>
		/// The int 100 converts to a pixel Unit, so by default each input gets style='width:100px'.
		/// </summary>
		private Unit _TextBoxWidth=100;
		[Category("Behavior"),
		Description("The width of the Username and Password boxes")]
		public Unit TextBoxWidth 
		{
		    get { return _TextBoxWidth; }
		    set { _TextBoxWidth = value;  }
		}

		private string _UserMessage="";
		[DefaultValue(""),
		Category("Login"),
		Description("A message that gets displayed at the bottom of the login box.")]
		public string UserMessage 
		{
		    get { return _UserMessage; }
		    set { _UserMessage = value;  }
		}

        /// <summary>
        /// Defaults to Automatic. Render ignores this mode and always draws the form.
        /// </summary>
        private LoginRenderModes _RenderMode = LoginRenderModes.Automatic;
		[DefaultValue(LoginRenderModes.Automatic),
		Category("Login"),
		Description("Determines how the control renders: Displays either the login form or login information or automatically displays based on login information.")]
		public LoginRenderModes RenderMode 
		{
		    get { return _RenderMode; }
		    set { _RenderMode = value;  }
		}


		private string _LoginSessionVar="_LoginName";
		[Description("The name of the Session Variable that tracks the user's login. Note: Sessions must be enabled on each page that uses it."),
		Category("Login"),
		DefaultValue("_LoginName")]
		public string LoginSessionVar 
		{
			get { return _LoginSessionVar; }
			set { _LoginSessionVar = value;  }
		}

	    private string _UserSecurityClass="";
	    [Description("The FoxPro class that manages Authentication for this control. Usually wwUSerSecurity derived, but can be any class that has an Authenticate(Username,Password) method."),
	    Category("Login"),
	    DefaultValue("")]
	    public string UserSecurityClass 
	    {
		    get { return _UserSecurityClass; }
		    set { _UserSecurityClass = value;  }
	    }
	    
	    
	    private string _Login="";
	    [Description("The method that handles the Login Event. Not required unless you need to do some custom action before the internal Login event is fired."),
	    Category("Web Connection Events"),
	    DefaultValue("")]
	    public string Login 
	    {
		    get { return _Login; }
		    set { _Login = value;  }
	    }
	    	
	    /// <summary>
	    /// Writes, in order: an optional opening center tag, the table start, the title row, the
	    /// username row, the password row, the button row, the table end and an optional closing
	    /// center tag. Center is tested at both ends, so the opening and closing tags always pair
	    /// up.
	    /// </summary>
	    protected override void Render(HtmlTextWriter writer) 
	    {

		    // ****** Center it if required
		    if (this.Center)
			    writer.Write("<center>\r\n");
		    
		    writer.Write("<table class='" + this.CssClass + "' height='30' border='0' width='" + this.Width.ToString() + "' cellpadding='" + this.CellPadding + "' style='text-align:left'>\r\n");

		    // A null or empty TitleText skips the header row. The default 'Login' shows it, styled
		    // by TitleClass.
		    if (this.TitleText != null && this.TitleText != "") 
		    {
			    writer.Write("<tr><td class='" + this.TitleClass + "' colspan='2' align='center'>" + this.TitleText + "</td></tr>\r\n");
		    }
		    writer.Write("<tr><td  align='right'>" + this.UsernameLabel + "</td><td><input  style='width:" + this.TextBoxWidth.ToString() + "' value='" + this.Username + "'></td></tr>\r\n");
		    writer.Write("<tr><td>" + this.PasswordLabel + "</td><td><input  style='width:" + this.TextBoxWidth.ToString() + "' value='" + this.Password + "'></td></tr>\r\n");
		    // The button is type='button', so clicking it does not submit a form by itself.
		    writer.Write("<tr><td colspan='2'><input type='button' value='" + this.LoginButtonText + "'></td></tr>\r\n");
		    writer.Write("</table>");
		    
		    if (this.Center)
			    writer.Write("</center>\r\n");
	    }


	}
}
