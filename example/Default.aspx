<%@ Page Language="C#" %>
<%@ Register Assembly="Westwind.WebConnection.WebControls" Namespace="Westwind.WebConnection.WebControls" TagPrefix="ww" %>
<html>
<body>
<form id="form1" runat="server">
<ww:wwWebTextBox runat="server" id="Name" Text="Rick" ControlSource="Customer.Name" ControlSourceFormat="@!" UserFieldName="Name" IsRequired="true" ErrorMessageLocation="2" ValidationExpression="!EMPTY(Customer.Name)" Change="NameChanged" />
<ww:wwWebListBox runat="server" id="States" ControlSource="Customer.State" FirstItemText="Pick one" FirstItemValue="" LastItemText="Other" CacheDuration="60" CacheKey="States" Change="StateChanged">
  <asp:ListItem Value="OR">Oregon</asp:ListItem>
</ww:wwWebListBox>
<ww:wwWebDropDownList runat="server" id="Country" ControlSource="Customer.Country" FirstItemText="Pick a country" CacheDuration="60" IsRequired="true">
  <asp:ListItem Value="US">United States</asp:ListItem>
</ww:wwWebDropDownList>
<ww:wwWebRadioButton runat="server" id="Active" GroupName="Status" Text="Active" ControlSource="Customer.Active" UserFieldName="Active" />
<ww:wwWebRadioButtonList runat="server" id="Rating" ControlSource="Customer.Rating" Change="RatingChanged" IsRequired="true">
  <asp:ListItem Value="1">Good</asp:ListItem>
  <asp:ListItem Value="2">Bad</asp:ListItem>
</ww:wwWebRadioButtonList>
<ww:wwWebLiteral runat="server" id="Notes" Text="Some notes" ControlSource="Customer.Notes" ControlSourceFormat="=FormatNotes" />
<ww:wwWebImage runat="server" id="Photo" ImageUrl="photo.png" ControlSource="Customer.Photo" />
<ww:wwWebHyperLink runat="server" id="Home" Text="Home page" NavigateUrl="http://localhost/" ControlSource="Customer.Company" UrlControlSource="Customer.Url" />
<ww:wwWebImageButton runat="server" id="Save" ImageUrl="save.png" DisabledImageUrl="save_disabled.png" Click="SaveClicked" />
<ww:wwWebLinkButton runat="server" id="Mail" Text="Mail us" Subject="Hello" Message="A message" Click="MailClicked" />
<ww:wwWebFileUpload runat="server" id="Upload" ToolTip="Pick a file" />
<ww:wwWebLabel runat="server" id="EmptyLabel" ControlSource="Customer.Label" />
<ww:wwWebShowCode runat="server" id="ShowCode" style="color:red" CssClass="btn" />
<ww:wwWebHtmlEditor runat="server" id="Editor" Text="<b>bold</b> text" />
<ww:wwWebLogin runat="server" id="Login" TitleText="Please log in" Username="rick" Center="true" />
<ww:wwWebRssFeed runat="server" id="Feed" FeedUrl="http://localhost/rss" ItemsToShow="2" ShowBlogTitle="true" />
<ww:wwWebMethodCallback runat="server" id="Callback" />
IsCallback: <%= Callback.IsCallback %>
</form>
</body>
</html>
