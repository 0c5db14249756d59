/*
 * Extends the standard ASP.NET drop-down list with settings the designer can see: binding and
 * validating the selected value, naming a change handler, caching, and one extra item before and
 * after the bound list. Each added property is a plain get/set over a private field with no
 * checks, and nothing in this class reads them. The overrides near the end change no behaviour.
 * Each passes straight through to the base property and only hides it from the designer's property
 * grid.
 */
namespace Westwind.WebConnection.WebControls {

	/// <summary>
	/// The toolbox template drops the tag with width='200' already set. DefaultProperty makes
	/// SelectedValue the property the designer selects first. The toolbox icon is the one from the
	/// stock DropDownList.
	/// </summary>
	[System.ComponentModel.Description("Customized drop downlist whose Selected value property can be bound to a data member in addition to binding the list it displays.")]
	[System.Web.UI.ToolboxData("<{0}:wwWebDropDownList runat='server' width='200' />")]
	[System.ComponentModel.DefaultProperty("SelectedValue")]
	[System.Drawing.ToolboxBitmap(typeof(System.Web.UI.WebControls.DropDownList))]
	public class wwWebDropDownList : System.Web.UI.WebControls.DropDownList {

	    /// <summary>
	    /// The first-item and last-item text/value pairs all default to empty strings. This class
	    /// inserts no items itself; it only keeps the text and value that go with each.
	    /// </summary>
	    private string _LastItemValue="";
	    [System.ComponentModel.Description("Value for an item added at the end of the list")]
	    [System.ComponentModel.Category("Data")]
	    public string LastItemValue 
	    {
		    get { return _LastItemValue; }
		    set { _LastItemValue = value;  }
	    }


        private string _LastItemText = "";
	    [System.ComponentModel.Category("Data")]
	    [System.ComponentModel.Description("Text for an item added at the end of the list")]
	    public string LastItemText 
	    {
		    get { return _LastItemText; }
		    set { _LastItemText = value;  }
	    }

	    private string _FirstItemValue="";
	    [System.ComponentModel.Description("Value for an item added at the beginning of the list")]
	    [System.ComponentModel.Category("Data")]
	    public string FirstItemValue 
	    {
		    get { return _FirstItemValue; }
		    set { _FirstItemValue = value;  }
	    }

	    private string _FirstItemText="";
	    [System.ComponentModel.Description("Text for an item added at the beginning of the list")]
	    [System.ComponentModel.Category("Data")]
	    public string FirstItemText 
	    {
		    get { return _FirstItemText; }
		    set { _FirstItemText = value;  }
	    }
	
	    /// <summary>
	    /// Stored as an int with no range check, so values other than 1, 2 or 3 are kept unchanged.
	    /// The default is 1.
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
	    /// Kept as a raw string. The leading '=' convention from its description is neither checked
	    /// nor parsed in this class.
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
	    [System.ComponentModel.Description("Database field, variable or property that this control is bound to")]
	    [System.ComponentModel.DefaultValue("")]
	    public string ControlSource 
	    {
		    get { return _ControlSource; }
		    set { _ControlSource = value;  }
	    }

	    /// <summary>
	    /// Stored as raw text; nothing in this class evaluates it.
	    /// </summary>
	    private string _ValidationExpression="";
	    [System.ComponentModel.Description("Validates the field after the ControlSource has been unbound.")]
	    public string ValidationExpression 
	    {
		    get { return _ValidationExpression; }
		    set { _ValidationExpression = value;  }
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
	    /// Holds only the name of the handler for a selection change. This class raises and wires
	    /// no event from it.
	    /// </summary>
	    private string _Change="";
	    [System.ComponentModel.Description("VFP Method that is fired the listbox selection is changed.")]
	    [System.ComponentModel.Category("Web Connection Events")]
	    public string Change 
	    {
		    get { return _Change; }
		    set { _Change = value;  }
	    }

	    /// <summary>
	    /// An int with no lower bound, so negative values are stored as given.
	    /// </summary>
	    private int _CacheDuration=0;
	    [System.ComponentModel.Description("If this control item can be cached specify the time for the cache. 0 means no caching")]
	    [System.ComponentModel.DefaultValue(0)]
	    public int CacheDuration 
	    {
		    get { return _CacheDuration; }
		    set { _CacheDuration = value;  }
	    }


	    /// <summary>
	    /// Not checked against CacheDuration here; the two are stored independently.
	    /// </summary>
	    private string _CacheKey="";
	    [System.ComponentModel.Description("If a CacheDuration is specified you can also specify a CacheKey to allow sharing the content of the control")]
	    [System.ComponentModel.DefaultValue("")]
	    public string CacheKey 
	    {
		    get { return _CacheKey; }
		    set { _CacheKey = value;  }
	    }


	    /// <summary>
	    /// This and each override below delegates get and set unchanged to the base member.
	    /// Browsable(false) removes them from the property grid, but they can still be set in
	    /// markup or code.
	    /// </summary>
	    [System.ComponentModel.Browsable(false)]
	    public override bool EnableTheming 
	    {
		    get { return base.EnableTheming;  }
		    set { base.EnableTheming =value; }

	    }

	    [System.ComponentModel.Browsable(false)]
	    public override string ValidationGroup 
	    {
		    get { return base.ValidationGroup;  }
		    set { base.ValidationGroup = value; }

	    }

	    [System.ComponentModel.Browsable(false)]
	    public override bool CausesValidation 
	    {
		    get { return base.CausesValidation;  }
		    set { base.CausesValidation = value; }
	    }
	
	    [System.ComponentModel.Browsable(false)]
	    public override string SkinID 
	    {
		    get { return base.SkinID; }
		    set { base.SkinID = value; }

	    }

	    [System.ComponentModel.Browsable(false)]
	    public override short TabIndex 
	    {
		    get { return base.TabIndex; }
		    set { base.TabIndex = value; }

	    }

	    [System.ComponentModel.Browsable(false)]
	    public override string DataMember 
	    {
	    	    get { return base.DataMember; }
		    set { base.DataMember = value; }

	    }

	    [System.ComponentModel.Browsable(false)]
	    public override string ToolTip 
	    {
		    get { return base.ToolTip; }
		    set { base.ToolTip = value; }

	    }

	    /// <summary>
	    /// Hiding AppendDataBoundItems leaves the base default in place unless markup or code sets
	    /// it.
	    /// </summary>
	    [System.ComponentModel.Browsable(false)]
	    public override bool AppendDataBoundItems 
	    {
		    get { return base.AppendDataBoundItems; }
		    set { base.AppendDataBoundItems = value; }
	    }

	    [System.ComponentModel.Browsable(false)]
	    public override string DataSourceID 
	    {
		    get { return base.DataSourceID; }
		    set { base.DataSourceID = value; }

	    }


	    /// <summary>
	    /// Empty constructor; all defaults come from the field initializers.
	    /// </summary>
	    public wwWebDropDownList() {
	    }

    }
}
