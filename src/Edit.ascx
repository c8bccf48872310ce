<%@ Control Language="C#" AutoEventWireup="false" Inherits="DotNetNuke.Modules.CashBook.Edit" %>
<p><asp:Label ID="para1" runat="server" Text="Cash lines are entered and changed on the module's main view." /></p>
<p><asp:Label ID="para2" runat="server" Text="Open a line there with ?tid= and its number, then Create New Entry to change it." /></p>
