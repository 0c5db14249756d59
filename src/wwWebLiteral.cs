using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Westwind.WebConnection;
using System.ComponentModel;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web.UI.Design;

namespace Westwind.WebConnection.WebControls
{
    /// <summary>
    /// The toolbox shows the TextBox icon, and dropping the control on a page inserts a bare
    /// runat="server" tag.
    /// </summary>
    [ToolboxBitmap(typeof(TextBox))]
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:wwWebLiteral runat=\"server\" />")]
    public class wwWebLiteral : System.Web.UI.WebControls.Literal
    {
        #region DataBinding
        /// <summary>
        /// Text starting with = names a function that takes the bound value and returns the display
        /// string; any other text is used as a format string.
        /// </summary>
        [Category("Data"), DefaultValue("")]
        [Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string.")]
        public string ControlSourceFormat
        {
            get { return _ControlSourceFormat; }
            set { _ControlSourceFormat = value; }
        }
        /// <summary>
        /// Initialized to an empty string rather than null, so the property returns "" when nothing
        /// was set.
        /// </summary>
        private string _ControlSourceFormat = "";


        /// <summary>
        /// Holds only the name of the field, variable or property to bind to; this class does not
        /// resolve it.
        /// </summary>
        [Category("Data")]
        [Description("Database field, variable or property that this control is bound to")]
        [DefaultValue("")]
        public string ControlSource
        {
            get { return _ControlSource; }
            set { _ControlSource = value; }
        }
        /// <summary>
        /// Starts as an empty string, which means the control is not bound.
        /// </summary>
        private string _ControlSource = "";

        /// <summary>
        /// Hidden from the property grid only; the Mode set here still goes to the base Literal,
        /// which decides whether the text is written unchanged or encoded.
        /// </summary>
        [Browsable(false)]
        public new LiteralMode Mode
        {
            get { return base.Mode; }
            set { base.Mode = value; }
        }

        /// <summary>
        /// Hides theming from the designer; the getter and setter still pass straight through to
        /// the base control.
        /// </summary>
        [Browsable(false)]
        public override bool EnableTheming
        {
            get { return base.EnableTheming; }
            set { base.EnableTheming = value; }
        }

        /// <summary>
        /// SkinID is hidden from the designer along with EnableTheming, but it is still stored on
        /// the base control.
        /// </summary>
        [Browsable(false)]
        public override string SkinID
        {
            get { return base.SkinID; }
            set { base.SkinID = value; }
        }

        #endregion
    }
    #region enums
    public enum AuthenticationModes
    {
        Basic,
        UserSecurity
    }

    public enum CaptchaRenderDirection
    {
        Horizontal,
        Vertical
    }

    public enum CodeDisplayModes
    {
        VFP,
        WCSX,
        CSharp,
        VB,
        HTML
    }

    /// <summary>
    /// The member names are lowercase, so they read the same as the HTML rules attribute values.
    /// </summary>
    public enum DataGridRules
    {
        none,
        cols,
        rows,
        groups,
        all
    }


    public enum HoverEventHandlerModes
    {
        /// <summary>
        /// Renders HTML back to the control
        /// </summary>
        ShowHtmlAtMousePosition,
        /// <summary>
        /// Renders Html back to a Panel
        /// </summary>
        ShowHtmlInPanel,
        /// <summary>
        /// Renders html from a URLback to an IFrame at the mouse position
        /// </summary>
        ShowIFrameAtMousePosition,
        /// <summary>
        /// Renders html from a URL to an IFrame inside of a control
        /// </summary>
        ShowIFrameInPanel,
        /// <summary>
        /// Calls the GetHttpResponse function of the page
        /// </summary>
        GetHttpResponse
    }

    public enum JavaScriptCodeLocationTypes
    {
        /// <summary>
        /// Code is embedded directly into the page. 
        /// </summary>
        EmbeddedInPage,
        /// <summary>
        /// Code link refers to an external file (usually .js. .css or HTML)
        /// </summary>
        ExternalFile,
        /// <summary>
        /// The Javascript code is contained as an embedded web resource in
        /// your assembly
        /// </summary>
        WebResource
    }

    public enum LoginRenderModes
    {
        /// <summary>
        /// If logged in the logged in template is rendered. If not logged in
        /// the login entry form is rendered. Default render option.
        /// </summary>
        Automatic,
        /// <summary>
        /// Always displays the login entry form.
        /// </summary>
        LoginForm,
        /// <summary>
        /// Always displays the login status template
        /// </summary>
        LoginStatus,
    }

    public enum PostBackModes
    {
        /// <summary>
        /// No postback is performed
        /// </summary>
        None,
        /// <summary>
        /// Posts back using Get and and URL QueryString
        /// </summary>
        Get,
        /// <summary>
        /// Posts back using Post using a hidden form variable
        /// </summary>
        Post,
        /// <summary>
        /// Posts back using Post without Viewstate
        /// </summary>
        PostNoViewstate,
        /// <summary>
        /// Posts only method parameters (not Viewstate)
        /// </summary>
        PostMethodParametersOnly
    }
    public enum RenderModes
    {
        Html,
        Text
    }
    #endregion
}    
