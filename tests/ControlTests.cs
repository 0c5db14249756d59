/*
 * Renders each control into a string with RenderControl and an HtmlTextWriter, then checks the
 * markup exactly or by fragments with xUnit assertions. Render is the path every rendering test
 * takes, and Count measures how often a fragment appears. The callback test instead places a fake
 * request with a query string in the static HttpContext.Current, reads IsCallback, and then clears
 * that context again. The context is the only state the tests share.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using Westwind.WebConnection.WebControls;
using Xunit;

namespace Tests
{
    public class ControlTests
    {
        static string Render(Control control)
        {
            // No Page or request is set up, so the control renders on its own into this in-memory
            // writer.
            StringWriter text = new StringWriter();
            control.RenderControl(new HtmlTextWriter(text));
            return text.ToString();
        }

        static int Count(string text, string part)
        {
            // Split gives one more piece than there are separators, so "a-b-a" split on "a" yields
            // "", "-b-" and "", which is three pieces and two matches; matches do not overlap.
            return text.Split(new[] { part }, StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void LabelRendersItsTextOrElseItsId()
        {
            Assert.Equal("<span id=\"Name\">Rick</span>", Render(new wwWebLabel { ID = "Name", Text = "Rick" }));
            // Without Text, the label renders its ID as its content.
            Assert.Equal("<span id=\"Name\">Name</span>", Render(new wwWebLabel { ID = "Name" }));
        }

        [Fact]
        public void ShowCodeRendersButtonWithItsStyleAndClass()
        {
            wwWebShowCode showCode = new wwWebShowCode { CssClass = "btn" };
            showCode.Style.Value = "color:red";
            Assert.Equal("<input type='button' value='Show Code' style='color:red' class='btn' />", Render(showCode));
            // A bare control still writes the style and class attributes, left empty.
            Assert.Equal("<input type='button' value='Show Code' style='' class='' />", Render(new wwWebShowCode()));
        }

        [Fact]
        public void HtmlEditorRendersFrameAtItsSizeWithTextAsHtml()
        {
            string html = Render(new wwWebHtmlEditor { Text = "<b>bold</b>" });
            // With no size set, the frame is 600 by 400 pixels.
            Assert.StartsWith("<table style='width:600px;height:400px;", html);
            Assert.Contains("border: solid 1px black'><b>bold</b></div>", html);
        }

        [Fact]
        public void LoginRendersTheLoginBox()
        {
            string html = Render(new wwWebLogin { Username = "rick", CellPadding = 5, TextBoxWidth = 150, LoginButtonText = "Sign in" });
            Assert.StartsWith("<table class='LoginDisplay' height='30' border='0' width='' cellpadding='5'", html);
            Assert.Contains("<td class='LoginHeader' colspan='2' align='center'>Login</td>", html);
            // The two spaces after "<input" are part of the expected markup.
            Assert.Contains("Username:</td><td><input  style='width:150px' value='rick'>", html);
            Assert.Contains("<td>Password:</td>", html);
            Assert.Contains("<input type='button' value='Sign in'>", html);
            // Without Center, no center element wraps the table.
            Assert.DoesNotContain("center>", html);

            // An empty TitleText drops the header row, and Center wraps the whole table, which
            // ends with a CRLF.
            html = Render(new wwWebLogin { TitleText = "", Center = true });
            Assert.DoesNotContain("LoginHeader", html);
            Assert.StartsWith("<center>", html);
            Assert.EndsWith("</table></center>\r\n", html);
        }

        [Fact]
        public void RssFeedRendersThePreview()
        {
            string html = Render(new wwWebRssFeed { ID = "Feed", CssClass = "feed" });
            Assert.StartsWith("<div class='feed' ><b>Today's blog Post</b>", html);
            // The preview items are dated relative to today, so the expected dates come from
            // DateTime.Now.
            Assert.Equal(4, Count(html, "Another blog Post"));
            Assert.Contains(DateTime.Now.AddDays(-2).ToString("MMM dd, yyyy"), html);
            Assert.Contains(DateTime.Now.AddDays(-8).ToString("MMM dd, yyyy"), html);
            Assert.DoesNotContain("Blog Title", html);
            Assert.DoesNotContain("Some content", html);
            // The control's own span, carrying its ID and CssClass, follows the preview.
            Assert.EndsWith("<p /><span id=\"Feed\" class=\"feed\"></span>", html);

            html = Render(new wwWebRssFeed { ItemsToShow = 0, ShowDetail = 10, ShowBlogTitle = true });
            Assert.Contains("<div class='blockheader' style='padding:2px;margin-bottom:6px'>Blog Title</div>", html);
            // With these settings, "blog Post" appears exactly once, and the detail text is shown.
            Assert.Equal(1, Count(html, "blog Post"));
            Assert.Contains("Some content is better left alone.", html);
        }

        static bool IsCallback(wwWebMethodCallback callback, string query)
        {
            // IsCallback reads the request's query string, so only the query matters here; the
            // response output is discarded.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/Default.aspx", query), new HttpResponse(TextWriter.Null));
            try
            {
                return callback.IsCallback;
            }
            finally
            {
                // Cleared in finally, so a failing read does not leave the static context set for
                // other tests.
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void MethodCallbackIsCallbackOnlyForItsId()
        {
            UserControl container = new UserControl { ID = "Outer" };
            wwWebMethodCallback callback = new wwWebMethodCallback { ID = "Callback" };
            container.Controls.Add(callback);
            // Inside a UserControl with no page, both IDs equal the bare ID, so the query value
            // "Callback" matches.
            Assert.Equal("Callback", callback.UniqueID);
            Assert.Equal("Callback", callback.ClientID);
            Assert.True(IsCallback(callback, "__WWEVENTCALLBACK=Callback"));
            // A different value, or no __WWEVENTCALLBACK key at all, gives false.
            Assert.False(IsCallback(new wwWebMethodCallback { ID = "Callback" }, "__WWEVENTCALLBACK=Other"));
            Assert.False(IsCallback(new wwWebMethodCallback { ID = "Callback" }, ""));
        }

        [Fact]
        public void PageRendersItsChildControls()
        {
            // GeneratedSourceFile adds nothing to the output; only the child controls render.
            wwWebPage page = new wwWebPage { ID = "Customer", GeneratedSourceFile = "customer_page.prg" };
            page.Controls.Add(new wwWebLabel { ID = "Name", Text = "Rick" });
            Assert.Equal("<span id=\"Name\">Rick</span>", Render(page));
        }
    }
}
