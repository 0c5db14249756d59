/*
 * Declares web controls that mirror standard ASP.NET controls (list box, text box, label, image,
 * hyperlink, file upload) or draw simple HTML, and adds string and number properties for binding,
 * formatting, validation, event names and caching. Most added members are plain property and
 * backing-field pairs that this code stores but never reads. The overrides marked Browsable(false)
 * delegate straight to the base property and only hide it from the designer property grid. The
 * show-code button, the label and the HTML editor change rendering. The callback control checks
 * the request once to decide whether the current request targets it, and its designer shows a
 * placeholder box on the design surface.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Westwind.WebConnection.WebControls
{       
    /// <summary>
    /// Standard ListBox control with support for data binding and validation.
    /// </summary>
    [ToolboxBitmap(typeof(System.Web.UI.WebControls.ListBox))]
    [DefaultProperty("SelectedValue")]
    [ToolboxData("<{0}:wwWebListBox runat='server' />")]    
    public class wwWebListBox : System.Web.UI.WebControls.ListBox
    {
        
        /// <summary>
        /// The First/Last item pairs only store strings. This class never inserts them into Items,
        /// so the base ListBox renders exactly the items it was given, whatever these hold.
        /// </summary>
        [Category("Data")]
        [Description("Value for an item added at the end of the list")]
        public string  LastItemValue
        {
            get { return _LastItemValue; }
            set { _LastItemValue = value; }
        }
        
        [Description("Text for an item added at the end of the list")]
        [Category("Data")]
        public string  LastItemText
        {
            get { return _LastItemText; }
            set { _LastItemText = value; }
        }
                
        [Description("Value for an item added at the beginning of the list")]
        [Category("Data")]
        public string  FirstItemValue
        {
            get { return _FirstItemValue; }
            set { _FirstItemValue = value; }
        }
                
        [Description("Text for an item added at the beginning of the list")]
        [Category("Data")]
        public string  FirstItemText
        {
            get { return _FirstItemText; }
            set { _FirstItemText = value; }
        }
        
        /// <summary>
        /// Stored as a plain int with no range check, so a value outside 1 to 3 is kept exactly as
        /// assigned.
        /// </summary>
        [Description("1 - Icon to right  2 - Icon and text below  3 - Text below")]
        public int ErrorMessageLocation
        {
            get { return _ErrorMessageLocation; }
            set { _ErrorMessageLocation = value; }
        }
                        
        /// <summary>
        /// Held for display in messages. The base ListBox does not render it.
        /// </summary>
        [Description("The name the user sees if there's a problem with this field.")]
        [DefaultValue("")]
        public string UserFieldName
        {
            get { return _UserFieldName; }
            set { _UserFieldName = value; }
        }
                

        /// <summary>
        /// Kept as raw text. This control neither looks for a leading = nor applies any format to
        /// the selected value.
        /// </summary>
        [DefaultValue("")]
        [Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string.")]
        public string ControlSourceFormat
        {
            get { return _ControlSourceFormat; }
            set { _ControlSourceFormat = value; }
        }

        /// <summary>
        /// Only the binding target's name is stored. Nothing here reads or writes the target, so
        /// SelectedValue is unaffected by it.
        /// </summary>
        [DefaultValue("")]
        [Description("Database field, variable or property that this control is bound to")]
        public string ControlSource
        {
            get { return _ControlSource; }
            set { _ControlSource = value; }
        }
        
        /// <summary>
        /// Stored as text only. It is not evaluated and does not register a validator.
        /// </summary>
        [Description("Validates the field after the ControlSource has been unbound.")]
        public string ValidationExpression
        {
            get { return _ValidationExpression; }
            set { _ValidationExpression = value; }
        }


        /// <summary>
        /// A flag only. Setting it does not turn on the base CausesValidation or add a
        /// required-field check.
        /// </summary>
        [DefaultValue(false)]
        [Description("Determines if this field can be left blank")]
        public bool IsRequired
        {
            get { return _IsRequired; }
            set { _IsRequired = value; }
        }

        /// <summary>
        /// Holds a method name as text. Selection changes still raise the base SelectedIndexChanged
        /// event independently of this value.
        /// </summary>
        [Description("VFP Method that is fired the listbox selection is changed.")]
        [Category("Web Connection Events")]
        public string Change
        {
            get { return _Change; }
            set { _Change = value; }
        }

        /// <summary>
        /// Determines how long the content of this item is cached if caching is enabled.
        /// </summary>
        [Description("If this control item can be cached specify the time for the cache. 0 means no caching")]
        [DefaultValue(0)]
        public int CacheDuration
        {
            // Zero is the field default and the "no caching" value. Negative numbers are accepted
            // unchanged because the setter does no checking.
            get { return _CacheDuration; }
            set { _CacheDuration = value; }
        }

        /// <summary>
        /// Key that identifies how to cache this control. By specifying the same 
        /// cache key with different controls you can share cached content.
        /// </summary>
        [Description("If a CacheDuration is specified you can also specify a CacheKey to allow sharing the content of the control")]
        [DefaultValue("")]
        public string CacheKey
        {
            // Empty by default. The control does not build a key from its ID or from
            // CacheDuration.
            get { return _CacheKey; }
            set { _CacheKey = value; }
        }

        /// <summary>
        /// From here through DataSourceID, each override only forwards to base. Browsable(false)
        /// hides it in the property grid, but it can still be set in markup or code, with the
        /// normal base behaviour.
        /// </summary>
        [Browsable(false)]
        public override bool EnableTheming
        {
            get { return base.EnableTheming; }
            set { base.EnableTheming = value; }
        }

        [Browsable(false)]
        public override string ValidationGroup
        {
            get { return base.ValidationGroup; }
            set { base.ValidationGroup = value; }
        }

        [Browsable(false)]
        public override bool CausesValidation
        {
            get { return base.CausesValidation; }
            set { base.CausesValidation = value; }
        }

        [Browsable(false)]
        public override string SkinID
        {
            get { return base.SkinID; }
            set { base.SkinID = value; }
        }

        [Browsable(false)]
        public override short TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        [Browsable(false)]
        public override string ToolTip
        {
            get { return base.ToolTip; }
            set { base.ToolTip = value; }
        }

        [Browsable(false)]
        public override bool AppendDataBoundItems
        {
            get { return base.AppendDataBoundItems; }
            set { base.AppendDataBoundItems = value; }
        }

        [Browsable(false)]
        public override string DataMember
        {
            get { return base.DataMember; }
            set { base.DataMember = value; }
        }

        [Browsable(false)]
        public override string DataSourceID
        {
            get { return base.DataSourceID; }
            set { base.DataSourceID = value; }
        }
        
        /// <summary>
        /// The string fields start as empty strings, so every string property returns non-null text
        /// until it is assigned.
        /// </summary>
        private string _LastItemValue = "";
        private string _LastItemText = "";
        private string _FirstItemValue = "";
        private string _FirstItemText = "";
       
        /// <summary>
        /// Starts at 1, the first option listed in the property's description.
        /// </summary>
        private int _ErrorMessageLocation = 1;
        private string _UserFieldName = "";
        private string _ControlSourceFormat = "";
        private string _ControlSource = "";
        private string _ValidationExpression = "";
        private bool _IsRequired = false;
        private string _Change = "";
        /// <summary>
        /// Caching is off by default, matching the DefaultValue(0) on CacheDuration.
        /// </summary>
        private int _CacheDuration = 0;
        private string _CacheKey = "";

    }

    /// <summary>
    /// Provides a Web Connection Aware form of a TextBox control that supports
    /// data binding and validation.
    /// </summary>
    [ToolboxBitmap(typeof(System.Web.UI.WebControls.TextBox))]
    [ToolboxData("<{0}:wwWebTextBox runat=\"server\" />")] 
    [DefaultProperty("Text")]
    public class wwWebTextBox : System.Web.UI.WebControls.TextBox
    {
        
        /// <summary>
        /// DefaultValue(1) equals the backing field's starting value, so the designer omits the
        /// attribute from markup until the value is changed.
        /// </summary>
        [DefaultValue(1)]
        [Description("1 - Icon to right  2 - Icon and text below  3 - Text below")]
        public int ErrorMessageLocation
        {
            get { return _ErrorMessageLocation; }
            set { _ErrorMessageLocation = value; }
        }
        
        
        /// <summary>
        /// Category DataBinding groups this with the other binding properties in the designer grid.
        /// The value is only stored.
        /// </summary>
        [Description("The name the user sees if there's a problem with this field.")]
        [Category("DataBinding")]
        [DefaultValue("")]
        public string UserFieldName
        {
            get { return _UserFieldName; }
            set { _UserFieldName = value; }
        }
        
        
        
        
        
        /// <summary>
        /// Same store-only behaviour as on the list box. Text entered by the user is not
        /// reformatted by this class.
        /// </summary>
        [DefaultValue("")]
        [Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string.")]
        [Category("DataBinding")]
        public string ControlSourceFormat
        {
            get { return _ControlSourceFormat; }
            set { _ControlSourceFormat = value; }
        }
        
        /// <summary>
        /// Names the bound field or variable. The base Text property is neither filled from it nor
        /// written back to it here.
        /// </summary>
        [Description("Database field, variable or property that this control is bound to")]
        [DefaultValue("")]
        [Category("DataBinding")]
        public string ControlSource
        {
            get { return _ControlSource; }
            set { _ControlSource = value; }
        }
        
        
        /// <summary>
        /// Stored text only. It does not take part in ASP.NET page validation.
        /// </summary>
        [Description("Validates the field after the ControlSource has been unbound.")]
        [Category("DataBinding")]
        public string ValidationExpression
        {
            get { return _ValidationExpression; }
            set { _ValidationExpression = value; }
        }
        
        
        /// <summary>
        /// A flag only. An empty Text is not rejected by anything in this class.
        /// </summary>
        [Category("DataBinding")]
        [DefaultValue(false)]
        [Description("Determines if this field can be left blank")]
        public bool IsRequired
        {
            get { return _IsRequired; }
            set { _IsRequired = value; }
        }
        
        /// <summary>
        /// The method name is stored as text. Whether a change posts back depends on the base
        /// AutoPostBack property, which this setting does not touch.
        /// </summary>
        [Description("VFP Method that is fired when a value is changed and AutoPostBack is true.")]
        [Category("Web Connection Events")]
        public string Change
        {
            get { return _Change; }
            set { _Change = value; }
        }
        
        /// <summary>
        /// Each override from here through BorderWidth forwards to base and is hidden from the
        /// property grid. The value still applies at run time when set in markup.
        /// </summary>
        [Browsable(false)]
        public override bool EnableTheming
        {
            get { return base.EnableTheming; }
            set { base.EnableTheming = value; }
        }
        
        [Browsable(false)]
        public override string ValidationGroup
        {
            get { return base.ValidationGroup; }
            set { base.ValidationGroup = value; }
        }
        
        [Browsable(false)]
        public override bool CausesValidation
        {
            get { return base.CausesValidation; }
            set { base.CausesValidation = value; }
        }
        
        [Browsable(false)]
        public override string SkinID
        {
            get { return base.SkinID; }
            set { base.SkinID = value; }
        }
        
        [Browsable(false)]
        public override short TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }
        
        /// <summary>
        /// Hiding AutoCompleteType in the grid leaves the base default in effect unless markup sets
        /// it.
        /// </summary>
        [Browsable(false)]
        public override AutoCompleteType AutoCompleteType
        {
            get { return base.AutoCompleteType; }
            set { base.AutoCompleteType = value; }
        }
        
        [Browsable(false)]
        public override string ToolTip
        {
            get { return base.ToolTip; }
            set { base.ToolTip = value; }
        }
        
        /// <summary>
        /// Border values set in markup are still written by the base WebControl into the rendered
        /// style, even though the grid hides them.
        /// </summary>
        [Browsable(false)]
        public override Color BorderColor
        {
            get { return base.BorderColor; }
            set { base.BorderColor = value; }
        }
        
        [Browsable(false)]
        public override System.Web.UI.WebControls.BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }
        
        [Browsable(false)]
        public override Unit BorderWidth
        {
            get { return base.BorderWidth; }
            set { base.BorderWidth = value; }
        }
        
        /// <summary>
        /// Same defaults as on the list box: location 1, empty strings and not required.
        /// </summary>
        private int _ErrorMessageLocation = 1;
        private string _UserFieldName = "";
        private string _ControlSourceFormat = "";
        private string _ControlSource = "";
        private string _ValidationExpression = "";
        private bool _IsRequired = false;
        private string _Change = "";
    }



    /// <summary>
    /// Uses the Button toolbox bitmap but derives from WebControl, so Style and CssClass come from
    /// WebControl while Text is declared here.
    /// </summary>
    [ToolboxBitmap(typeof(System.Web.UI.WebControls.Button))]
    [ToolboxData("<{0}:wwWebShowCode runat='server'/>")]
    public class wwWebShowCode : System.Web.UI.WebControls.WebControl
    {

        /// <summary>
        /// The chosen mode is stored and starts as VFP. Render ignores it.
        /// </summary>
        public CodeDisplayModes DisplayMode
        {
            get { return _DisplayMode; }
            set { _DisplayMode = value; }
        }
            
        /// <summary>
        /// Holds a file path as given. No path is resolved or opened by this class.
        /// </summary>
        [Description("The path to the code file. If format is set to WCSX you can leave blank and it will show the current page")]        
        public string CodeFile
        {
            get { return _CodeFile; }
            set { _CodeFile = value; }
        }
        
        /// <summary>
        /// Holds a handler name as text. The rendered button carries no onclick attribute, so
        /// clicking it does nothing on the client.
        /// </summary>
        [Description("Fired when the control is clicked")]
        [DefaultValue("")]
        [Category("Web Connection Events")]        
        public string Click
        {
            get { return _Click; }
            set { _Click = value; }
        }


        /// <summary>
        /// WebControl has no Text property, so this one supplies the caption. Its DefaultValue
        /// matches the field, so an unchanged caption is not written into markup.
        /// </summary>
        [Description("The button Caption")]
        [DefaultValue("Show Code")]
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        
        /// <summary>
        /// Because the base Render is not called, the output carries no id, name, width, height or
        /// other WebControl attributes apart from the style text and class written below.
        /// </summary>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            // Only a plain button is emitted. DisplayMode, CodeFile and Click are not read here.
            // Text, the text of Style and CssClass are concatenated as they are into single-quoted
            // attributes, so their values must not contain a single quote.
            writer.Write("<input type='button' value='" + this.Text + "' style='" + this.Style.Value + "' class='" + this.CssClass + "' />"); 
        }

        /// <summary>
        /// Initial values: VFP mode, no file, no click handler, and the caption "Show Code".
        /// </summary>
        private CodeDisplayModes _DisplayMode = CodeDisplayModes.VFP;
        private string _CodeFile = "";
        private string _Click = "";
        private string _Text = "Show Code";
    }
    
    /// <summary>
    /// Web Connection Aware Label control.
    /// </summary>
    [ToolboxData("<{0}:wwWebLabel runat='server'/>")]
    [ToolboxBitmap(typeof(System.Web.UI.WebControls.Label))]
    [DefaultProperty("Text")]
    public class wwWebLabel : System.Web.UI.WebControls.Label
    {
        
        /// <summary>
        /// Label binding settings are stored only. Text is not filled from ControlSource here.
        /// </summary>
        [Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string.")]
        [Category("DataBinding")]
        [DefaultValue("")]
        public string ControlSourceFormat
        {
            get { return _ControlSourceFormat; }
            set { _ControlSourceFormat = value; }
        }

        
        [Category("DataBinding")]
        [Description("Database field, variable or property that this control is bound to")]
        [DefaultValue("")]
        public string ControlSource
        {
            get { return _ControlSource; }
            set { _ControlSource = value; }
        }
        
        /// <summary>
        /// Substitutes the control's ID for a missing caption before the base label renders.
        /// </summary>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            // An unset Label.Text reads as empty, so a label with ID lblName and no Text renders
            // the text lblName. Because Render runs after view state has been saved, the
            // substituted value is not kept in view state.
            if (this.Text == "")
                this.Text = this.ID;
            // The base Label render writes the span with the final Text and the usual style
            // attributes.
            base.Render(writer);
        }
            
        /// <summary>
        /// The overrides from here through BorderWidth only forward to base and are hidden from the
        /// grid.
        /// </summary>
        [Browsable(false)]
        public override string SkinID
        {
            get { return base.SkinID; }
            set { base.SkinID = value; }
        }
        
        [Browsable(false)]
        public override Color BorderColor
        {
            get { return base.BorderColor; }
            set { base.BorderColor = value; }
        }
        
        [Browsable(false)]
        public override short TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }
        
        [Browsable(false)]
        public override System.Web.UI.WebControls.BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }
        
        [Browsable(false)]
        public override Unit BorderWidth
        {
            get { return base.BorderWidth; }
            set { base.BorderWidth = value; }
        }

        /// <summary>
        /// Both binding strings start empty.
        /// </summary>
        private string _ControlSourceFormat = "";
        private string _ControlSource = "";
    }

    /// <summary>
    /// Represents an image linked to a database field as ControlSource
    /// </summary>
    [ToolboxBitmap(typeof(System.Web.UI.WebControls.Image))]
    [DefaultProperty("ImageUrl")]
    [ToolboxData("<{0}:wwWebImage runat='server' />")]
    public class wwWebImage : System.Web.UI.WebControls.Image
    {
        /// <summary>
        /// Field that is being bound. Leaf only field names (no aliases).
        /// </summary>
        [Description("Control Source for the Text property of the control")]
        public string ControlSource
        {
            get { return _ControlSource; }
            set { _ControlSource = value; }
        }
        /// <summary>
        /// Empty by default. The image renders from ImageUrl alone, since this value is not read by
        /// the class.
        /// </summary>
        private string _ControlSource = "";
    }

    /// <summary>
    /// Represents an HTML editor control that displays HTML content inside an editor frame.
    /// </summary>
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:wwWebHtmlEditor runat='server' />")]
    [ToolboxBitmap(typeof(System.Web.UI.WebControls.TextBox))]
    public class wwWebHtmlEditor : System.Web.UI.WebControls.WebControl
    {
        /// <summary>
        /// The text to load into the editor.
        /// </summary>
        [Description("The Html/Text to display or read from the control")]
        [DefaultValue("")]
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        private string _Text = "";

        /// <summary>
        /// Same 1 to 3 convention and default as on the text box, stored without checks.
        /// </summary>
        [DefaultValue(1)]
        [Description("1 - Icon to right  2 - Icon and text below  3 - Text below")]
        public int ErrorMessageLocation
        {
            get { return _ErrorMessageLocation; }
            set { _ErrorMessageLocation = value; }
        }
        private int _ErrorMessageLocation = 1;

        /// <summary>
        /// The ~ path is stored unresolved. Render emits no images, so the value has no effect on
        /// output here.
        /// </summary>
        [Description("The location of the Editor Images")]
        [DefaultValue("~/images/HtmlEdit/")]
        public string ImagePath
        {
            get { return _ImagePath; }
            set { _ImagePath = value; }
        }
        private string _ImagePath = "~/images/HtmlEdit/";

        /// <summary>
        /// Stored for display in messages only.
        /// </summary>
        [Description("The name the user sees if there's a problem with this field.")]
        [DefaultValue("")]
        public string UserFieldName
        {
            get { return _UserFieldName; }
            set { _UserFieldName = value; }
        }
        private string _UserFieldName = "";

        /// <summary>
        /// Stored without applying any format to Text.
        /// </summary>
        [DefaultValue("")]
        [Description("A VFP format string or a function expression if it starts with =. For example: =MyUdf. Functions must take 1 parameter and return a string.")]
        public string ControlSourceFormat
        {
            get { return _ControlSourceFormat; }
            set { _ControlSourceFormat = value; }
        }
        private string _ControlSourceFormat = "";

        /// <summary>
        /// Names the binding target. Text is neither loaded from it nor saved to it here.
        /// </summary>
        [Description("Database field, variable or property that this control is bound to")]
        [DefaultValue("")]
        public string ControlSource
        {
            get { return _ControlSource; }
            set { _ControlSource = value; }
        }
        private string _ControlSource = "";

        /// <summary>
        /// Stored text only, not evaluated.
        /// </summary>
        [Description("Validates the field after the ControlSource has been unbound.")]
        public string ValidationExpression
        {
            get { return _ValidationExpression; }
            set { _ValidationExpression = value; }
        }
        private string _ValidationExpression = "";

        /// <summary>
        /// A flag only. An empty Text is not rejected here.
        /// </summary>
        [DefaultValue(false)]
        [Description("Determines if this field can be left blank")]
        public bool IsRequired
        {
            get { return _IsRequired; }
            set { _IsRequired = value; }
        }
        private bool _IsRequired = false;

        /// <summary>
        /// Setting the size in the constructor gives each new instance 600 by 400 pixels. Width or
        /// Height given in markup are applied after construction and replace these.
        /// </summary>
        public wwWebHtmlEditor()
        {
            this.Height = Unit.Pixel(400);
            this.Width = Unit.Pixel(600);                        
        }

        /// <summary>
        /// Writes a fixed frame: a silver table with blank 25 pixel bands above and below a white
        /// bordered div that holds Text. The base WebControl render is skipped, so no id or
        /// CssClass is emitted.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // Unit values print with their unit. With the constructor defaults this writes
            // width:600px;height:400px. An empty Unit prints as empty text, leaving that style
            // entry blank.
            writer.Write("<table style='width:" + this.Width.ToString() + ";height:" + this.Height.ToString() + ";background:silver;'>");
            // The top band is a 25 pixel row containing only a non-breaking space.
            writer.Write("<tr><td height='25'>&nbsp;</td></tr><tr><td>");
            
            writer.Write("<div style='width:100%;height:100%;background:white;border: solid 1px black'>");             
            // Text is written as it is, without encoding, so any HTML it contains is shown as
            // markup inside the div.
            writer.Write(this.Text);
            writer.Write("</div>");            

            // Closes the content cell and adds a matching 25 pixel bottom band before closing the
            // table.
            writer.Write("</td></tr><tr><td height='25'>&nbsp;</td></tr></table>");
        }

    }

    /// <summary>
    /// Upload behaviour is inherited unchanged. The overrides below only hide theming, skin and
    /// tooltip settings from the property grid.
    /// </summary>
    [ToolboxBitmap(typeof(System.Web.UI.WebControls.FileUpload))]
    [ToolboxData("<{0}:wwWebFileUpload runat=\"server\" />")] 
    public class wwWebFileUpload : FileUpload
    {
        /// <summary>
        /// Forwards to base. Hiding it does not disable theming.
        /// </summary>
        [Browsable(false)]
        public override bool EnableTheming
        {
            get { return base.EnableTheming; }
            set { base.EnableTheming = value; }
        }

        [Browsable(false)]
        public override string SkinID
        {
            get { return base.SkinID; }
            set { base.SkinID = value; }
        }

        /// <summary>
        /// Hidden from the designer; values go to the base control's tooltip, which renders them
        /// as the title attribute.
        /// </summary>
        [Browsable(false)]
        public override string ToolTip
        {
            get { return base.ToolTip; }
            set { base.ToolTip = value; }
        }
    }

    /// <summary>
    /// Provides the configuration for client script callbacks to the server.
    /// Drop the control onto a page to enable callbacks on that page.
    /// </summary>    
    [ToolboxData("<{0}:wwWebMethodCallback runat='server' />")]
    [Designer(typeof(wwMethodCallbackDesigner))]
    [DefaultProperty("Url")]
    public class wwWebMethodCallback: System.Web.UI.Control        
    {
        /// <summary>
        /// Empty means the callback goes to the current page, according to the description. The
        /// value is only stored here.
        /// </summary>
        [Description("The Url to hit on the server for the callback to return the result. Empty posts back to the current page.")]        
        [Category("Callback")]
        [DefaultValue("")]
        public string ServerUrl
        {
            get { return _ServerUrl; }
            set { _ServerUrl= value; }
        }

        /// <summary>
        /// Returns true if the current request is a callback for this control.
        /// </summary>
        [Browsable(false)]
        public bool IsCallback
        {
            // Answers from the cached _IsCallback state after the first read, so the request is
            // inspected at most once per control instance.
            get
            {            
                // State 0 means not yet checked, so this branch runs only on the first call.
                if (this._IsCallback == 0)
                {
                    // Request.Params merges the query string, form, cookies and server variables,
                    // so the marker field can arrive in any of them.
                    string callbackId = this.Context.Request.Params["__WWEVENTCALLBACK"];
                    // The comparison is exact and case-sensitive against ID. For example,
                    // __WWEVENTCALLBACK=Proxy matches a control with ID Proxy but not one with ID
                    // proxy. A missing field gives null and counts as no match.
                    if (callbackId != null && callbackId == this.ID)
                    {
                        // Remembers the match as state 2 so later reads skip the request lookup.
                        this._IsCallback = 2;
                        return true;
                    }
                    else
                    {
                        // State 1 records a non-match, including a request with no marker field at
                        // all.
                        this._IsCallback = 1;
                        return false;
                    }
                }
                else if (this._IsCallback == 2)
                    return true;

                // Only state 1 reaches this line, because states 0 and 2 return above.
                return false;
            }
        }
        
        /// <summary>
        /// The default sends only the method parameters. The chosen mode is stored for the client
        /// script settings.
        /// </summary>
        [Category("Callback")]
        [Description("If true causes the page to post back all form variables.")]
        [DefaultValue(PostBackModes.PostMethodParametersOnly)]
        public PostBackModes PostBackMode
        {
            get { return this._PostBackMode; }
            set { this._PostBackMode = value; }
        }
        


        /// <summary>
        /// Applies only when the post-back mode sends form data. Empty leaves the form unspecified.
        /// </summary>
        [Description("If PostBackData is set, this variable determines which form is posted back.")]
        [Category("Callback")]
        [DefaultValue("")]
        public string PostBackFormName
        {
            get { return this._PostBackFormName; }
            set { this._PostBackFormName = value; }
        }

        /// <summary>
        /// Besides the two keyword values, any other text is treated as a script URL, per the
        /// description. The editor is named by a type string, so the designer resolves the URL
        /// picker when it loads.
        /// </summary>
        [DefaultValue("WebResource")]
        [Description("Determines where the script file is loaded from. Values include: WebResource, EmbeddedInPage or the link to the wwScriptLibrary.js file (ie. ~/images/wwscriptlibrary.js)")]
        [Editor("System.Web.UI.Design.UrlEditor",typeof(UITypeEditor))]
        [Category("Callback")]
        public string ScriptLocation
        {
            get { return _ScriptLocation; }
            set { _ScriptLocation = value; }
        }
        
        /// <summary>
        /// Defaults to the text Page, meaning the page itself handles callbacks rather than a named
        /// control.
        /// </summary>
        [Category("Callback")]
        [Description("The control ID that is responsible for handling this request. By default the Page is used (Page). Use this only if you need to handle callbacks on a specific custom server control rather than on the page")]
        [DefaultValue("Page")]
        public string TargetControlId
        {
            get { return _TargetControlId; }
            set { _TargetControlId = value; }
        }

        /// <summary>
        /// Empty means no method filter is applied, per the description. A non-empty value is
        /// stored as one string, and this class does not parse it.
        /// </summary>
        [DefaultValue("")]
        [Category("Callback")]
        [Description("Specifies explicitly which methods on the page (or other control) can be executed in this fashion. If left empty no checks are performed.")]
        public string AllowedPageMethods
        {
            get { return _AllowedPageMethods; }
            set { _AllowedPageMethods = value; }
        }        
        
        /// <summary>
        /// Returning ID drops any naming-container prefix, so the posted name matches the value
        /// IsCallback compares against. As a consequence, the ID must be unique across the whole
        /// page.
        /// </summary>
        public override string UniqueID
        {
            get { return this.ID; }
        }

        /// <summary>
        /// The client-side id is also the bare ID, so script can find the control by the same name
        /// used on the server.
        /// </summary>
        public override string ClientID
        {
            get { return this.ID; }
        }

        private string _ServerUrl = "";

        /// <summary>
        /// Tri-state cache for IsCallback: 0 means not yet checked, 1 means not a callback and 2
        /// means a callback for this control.
        /// </summary>
        private int _IsCallback = 0;
        private PostBackModes _PostBackMode = PostBackModes.PostMethodParametersOnly;
        private string _PostBackFormName = "";
        private string _ScriptLocation = "WebResource";

        /// <summary>
        /// Matches the DefaultValue on TargetControlId, so the designer omits it from markup when
        /// unchanged.
        /// </summary>
        private string _TargetControlId = "Page";
        private string _AllowedPageMethods = "";
    }


    /// <summary>
    /// Design-time helper attached to the callback control through its Designer attribute.
    /// </summary>
    class wwMethodCallbackDesigner: System.Web.UI.Design.ControlDesigner
    {        
        /// <summary>
        /// The callback control has no visible output of its own, so the design surface shows a
        /// generic placeholder box instead of an empty area.
        /// </summary>
        public override string GetDesignTimeHtml()
        {
            // The empty string passes no extra instruction text into the placeholder.
            return this.CreatePlaceHolderDesignTimeHtml("");
        }
    }     


    /// <summary>
    /// Represents a hyper link tied to a Text property and database ControlSource
    /// </summary>    
    [ToolboxBitmap(typeof(System.Web.UI.WebControls.HyperLink))]
    [ToolboxData("<{0}:wwWebHyperLink runat='server' />")]
    public class wwWebHyperLink:System.Web.UI.WebControls.HyperLink
    {

        /// <summary>
        /// Field that is being bound. Leaf only field names (no aliases).
        /// </summary>
        [Description("Control Source for the Text property of the control")]
        public string ControlSource
        {
            // The value is stored only. The base HyperLink Text is not filled from the bound field
            // by this class.
            get { return _ControlSource; }
            set { _ControlSource = value; }
        }
        private string _ControlSource = "";

        /// <summary>
        /// Field that is being bound. Leaf only field names (no aliases).
        /// </summary>
        [Description("ControlSource for the URL property")]
        public string UrlControlSource
        {
            // Stored separately from ControlSource so the link target and the link text can be
            // bound to different fields. NavigateUrl is not set from it here.
            get { return _UrlControlSource; }
            set { _UrlControlSource = value; }
        }
        /// <summary>
        /// Both binding names start empty, leaving Text and NavigateUrl as set in markup.
        /// </summary>
        private string _UrlControlSource = "";
    }
}
