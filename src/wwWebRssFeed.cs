/*
 * Displays a block of blog-style posts, but Render writes fixed sample entries rather than
 * fetching anything. It writes a hard-coded first post dated 'Today', then further posts dated two
 * days apart going back, each optionally followed by filler abstract text. Only CssClass,
 * ShowBlogTitle, TitleCssClass, ShowDetail and ItemsToShow affect the output; FeedUrl,
 * CacheDuration and the detail pre/post HTML are stored but not read. After its own markup, Render
 * appends whatever the base WebControl renders.
 */
namespace Westwind.WebConnection.WebControls {
	[System.Drawing.ToolboxBitmap(typeof(System.Web.UI.WebControls.BulletedList))]
	[System.Web.UI.ToolboxData("<{0}:wwWebRssFeed runat='server'/>")]
	[System.ComponentModel.DefaultProperty("FeedUrl")]
	public class wwWebRssFeed : System.Web.UI.WebControls.WebControl {

	    private string _FeedUrl="";
	    [System.ComponentModel.Description("The Url of the of the RSS 2.0 feed to retrieve")]
	    [System.ComponentModel.Editor("System.Web.UI.Design.UrlEditor", typeof(System.Drawing.Design.UITypeEditor))]
	    [System.ComponentModel.DefaultValue("")]
	    public string FeedUrl 
	    {
		    get { return _FeedUrl; }
		    set { _FeedUrl = value;  }
	    }

	    private int _ItemsToShow=5;
	    [System.ComponentModel.DefaultValue(5)]
	    [System.ComponentModel.Description("The maximum number of items to display from the feed")]
	    public int ItemsToShow 
	    {
		    get { return _ItemsToShow; }
		    set { _ItemsToShow = value;  }
	    }

	    /// <summary>
	    /// Render only tests whether this is above zero. The text written does not depend on the
	    /// count, so 1 and 500 render the same.
	    /// </summary>
	    private int _ShowDetail = 0;
	    [System.ComponentModel.DefaultValue(0)]
	    [System.ComponentModel.Description("Number of characters to display for each item abstract")]
	    public int ShowDetail 
	    {
		    get { return _ShowDetail; }
		    set { _ShowDetail = value;  }
	    }

	    private bool _ShowBlogTitle = false;
	    [System.ComponentModel.DefaultValue(false)]
	    [System.ComponentModel.Description("Determines whether the Blog Title is displayed")]
	    public bool ShowBlogTitle 
	    {
		    get { return _ShowBlogTitle; }
		    set { _ShowBlogTitle = value;  }
	    }

	    private string _TitleCssClass = "blockheader";
	    [System.ComponentModel.DefaultValue("blockheader")]
	    [System.ComponentModel.Description("The name of the Css Class used for the Tite")]
	    public string TitleCssClass 
	    {
		    get { return _TitleCssClass; }
		    set { _TitleCssClass = value;  }
	    }

	    private int _CacheDuration=0;
	    [System.ComponentModel.Description("Determines how long this feed is cached before refreshing")]
	    [System.ComponentModel.DefaultValue(0)]
	    public int CacheDuration 
	    {
		    get { return _CacheDuration; }
		    set { _CacheDuration = value;  }
	    }

	    private string _DetailPreHtml="";
	    [System.ComponentModel.DefaultValue("")]
	    [System.ComponentModel.Description("Any Html that immediately preceeds the detail abstract text of the feed.")]
	    public string DetailPreHtml 
	    {
		    get { return _DetailPreHtml; }
		    set { _DetailPreHtml = value;  }
	    }

	    private string _DetailPostHtml="";
	    [System.ComponentModel.Description("Any Html that immediately follows the detail abstract text of the feed.")]
	    [System.ComponentModel.DefaultValue("")]
	    public string DetailPostHtml 
	    {
		    get { return _DetailPostHtml; }
		    set { _DetailPostHtml = value;  }
	    }

	    protected override void Render(System.Web.UI.HtmlTextWriter writer) 
	    {

		    // *** Put dummy content
		    writer.Write("<div class='" + this.CssClass + "' >");
		
		    if (this.ShowBlogTitle)
		        writer.Write("<div class='" + this.TitleCssClass + "' style='padding:2px;margin-bottom:6px'>Blog Title</div>");
                
		    writer.Write("<b>Today's blog Post</b><br><small><i>Today</i></small><br>");

		    if (this.ShowDetail > 0)
                writer.Write("Some content is better left alone. Somethings are better left unsaid. Unless you are ready to pay the price for the words of...");

		    writer.Write("<p />");
		    // The loop starts at 1 because the first post is written above. ItemsToShow 5 gives
		    // the Today post plus ct = 1 to 4, five posts in all. A value of 0 or less still
		    // leaves the single first post.
		    for (int ct=1; ct < this.ItemsToShow;ct++)
		    {
			    // Each extra post is dated 2*ct days before now. With ItemsToShow 5 that is 2, 4,
			    // 6 and 8 days back, shown as abbreviated month, two-digit day and four-digit
			    // year.
			    writer.Write("<b>Another blog Post</b><br><small><i>" + System.DateTime.Now.AddDays(-2 * ct).ToString("MMM dd, yyyy") + "</i></small><br>");

		        if (this.ShowDetail > 0)
					writer.Write("When you're right you're right. Say what you will but say it with conviction. Don't doodle dawdle around your point and...");

			    writer.Write("<p />");
		    
		    }
		    // Called last, so the base WebControl output lands after the sample markup rather than
		    // around it.
		    base.Render(writer);
	    }
	    public wwWebRssFeed() {
	    }

    }
}
