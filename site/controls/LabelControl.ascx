<%@ Control Language="C#" AutoEventWireup="false" Inherits="DotNetNuke.UI.UserControls.LabelControl" %>
<%-- The example host's markup for the platform's label control (a stand-in, not the platform's). --%>
<label class="SubHead"><%: Text %></label>
