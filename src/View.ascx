<%@ Control Language="C#" AutoEventWireup="false" Inherits="DotNetNuke.Modules.CashBook.View" %>
<%@ Register TagPrefix="dnn" TagName="Label" Src="~/controls/LabelControl.ascx" %>
<asp:Panel ID="switchpanel" runat="server">
    <h2><asp:Label ID="heading1" runat="server" Text="CashBook" /></h2>
    <p><asp:Label ID="Instruct" runat="server" Text="Create New Entry records money paid in or out." /></p>
    <p><asp:Label ID="Instruct1" runat="server" Text="List shows the lines with their totals, and prints them." /></p>
    <asp:Button ID="entrybutton" runat="server" Text="Create New Entry" OnClick="entrybutton_Click" />
    <asp:Button ID="listbutton" runat="server" Text="List" OnClick="listbutton_Click" />
</asp:Panel>
<asp:Panel ID="ENTRYPANEL" runat="server">
    <asp:Panel ID="TransDetail" runat="server">
        <dnn:Label ID="linelabel" runat="server" Text="Line" />
        <asp:TextBox ID="linetextbox" runat="server" />
        <dnn:Label ID="transdatelabel" runat="server" Text="Date" />
        <asp:TextBox ID="transdatetextbox" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="transdatetextbox" ValidationGroup="Entry" Display="Dynamic" ErrorMessage="Enter a date." />
        <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="transdatetextbox" Operator="DataTypeCheck" Type="Date" ValidationGroup="Entry" Display="Dynamic" ErrorMessage="Enter a date." />
    </asp:Panel>
    <asp:Panel ID="CashInPanel" runat="server">
        <dnn:Label ID="whofromlabel" runat="server" Text="From" />
        <asp:TextBox ID="whofromtextbox" runat="server" />
        <asp:CompareValidator ID="CompareValidator4" runat="server" ControlToValidate="whofromtextbox" Operator="DataTypeCheck" Type="String" ValidationGroup="Entry" Display="Dynamic" ErrorMessage="Enter text." />
        <dnn:Label ID="amtinlabel" runat="server" Text="Amount In" />
        <asp:TextBox ID="amtintextbox" runat="server" />
        <asp:CompareValidator ID="CompareValidator5" runat="server" ControlToValidate="amtintextbox" Operator="DataTypeCheck" Type="Double" ValidationGroup="Entry" Display="Dynamic" ErrorMessage="Enter an amount." />
    </asp:Panel>
    <asp:Panel ID="TransDesc" runat="server">
        <dnn:Label ID="reasonlabel" runat="server" Text="Reason for payment" />
        <asp:TextBox ID="reasontextbox" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="reasontextbox" ValidationGroup="Entry" Display="Dynamic" ErrorMessage="Enter the reason." />
        <asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="reasontextbox" Operator="DataTypeCheck" Type="String" ValidationGroup="Entry" Display="Dynamic" ErrorMessage="Enter text." />
        <dnn:Label ID="whoforlabel" runat="server" Text="Department" />
        <asp:TextBox ID="whofortextbox" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="whofortextbox" ValidationGroup="Entry" Display="Dynamic" ErrorMessage="Enter the department." />
        <asp:CompareValidator ID="CompareValidator3" runat="server" ControlToValidate="whofortextbox" Operator="DataTypeCheck" Type="String" ValidationGroup="Entry" Display="Dynamic" ErrorMessage="Enter text." />
    </asp:Panel>
    <asp:Panel ID="CashOutPanel" runat="server">
        <dnn:Label ID="whotolabel" runat="server" Text="To" />
        <asp:TextBox ID="whototextbox" runat="server" />
        <asp:CompareValidator ID="CompareValidator6" runat="server" ControlToValidate="whototextbox" Operator="DataTypeCheck" Type="String" ValidationGroup="Entry" Display="Dynamic" ErrorMessage="Enter text." />
        <dnn:Label ID="amtoutlabel" runat="server" Text="Paid Out" />
        <asp:TextBox ID="amtouttextbox" runat="server" />
        <asp:CompareValidator ID="CompareValidator7" runat="server" ControlToValidate="amtouttextbox" Operator="DataTypeCheck" Type="Double" ValidationGroup="Entry" Display="Dynamic" ErrorMessage="Enter an amount." />
    </asp:Panel>
    <asp:Panel ID="buttonpanel" runat="server">
        <asp:Button ID="submitbutton" runat="server" Text="Submit" ValidationGroup="Entry" OnClick="submitbutton_Click" />
        <asp:Button ID="cancelbutton" runat="server" Text="Cancel" CausesValidation="false" OnClick="cancelbutton_Click" />
    </asp:Panel>
</asp:Panel>
<asp:Panel ID="ListPanel" runat="server">
    <h3><asp:Label ID="ListHeading" runat="server" Text="CashBook List" /></h3>
    <fieldset id="numset" runat="server">
        <dnn:Label ID="lblnumrows" runat="server" Text="Rows per page" />
        <asp:TextBox ID="numrowstxtbox" runat="server" Text="10" OnTextChanged="numrows_OnTextChanged" />
        <asp:Button ID="numrowButton" runat="server" Text="Show" OnClick="numrows_OnTextChanged" />
        <asp:Button ID="prtButton" runat="server" Text="Print" OnClick="prtButton_OnClick" />
    </fieldset>
    <p>
        <asp:Label ID="totrec" runat="server" Text="Total In:" /> <asp:Label ID="TotalInlbl" runat="server" />
        <asp:Label ID="totpaid" runat="server" Text="Total Paid Out:" /> <asp:Label ID="TotalOutlbl" runat="server" />
        <asp:Label ID="totbal" runat="server" Text="Balance:" /> <asp:Label ID="Balancelbl" runat="server" />
    </p>
    <asp:Panel ID="DetailPanel" runat="server">
        <asp:ListView ID="CashBookList" runat="server" OnPagePropertiesChanged="listbutton_Click">
            <LayoutTemplate>
                <table>
                    <tr><th>Num</th><th>Transaction Date</th><th>From</th><th>To</th><th>Reason for payment</th><th>Department</th><th>Amount In</th><th>Paid Out</th></tr>
                    <tr id="itemPlaceholder" runat="server" />
                </table>
            </LayoutTemplate>
            <ItemTemplate>
                <tr>
                    <td><%# Eval("LineId") %></td>
                    <td><%# Eval("TransDate", "{0:d}") %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("WhoFrom")) %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("WhoTo")) %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("Reason")) %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("WhoFor")) %></td>
                    <td><%# Eval("AmountIn", "{0:N}") %></td>
                    <td><%# Eval("AmountOut", "{0:N}") %></td>
                </tr>
            </ItemTemplate>
        </asp:ListView>
        <asp:DataPager ID="CashBookPager" runat="server" PagedControlID="CashBookList">
            <Fields>
                <asp:NextPreviousPagerField ButtonType="Button" />
            </Fields>
        </asp:DataPager>
    </asp:Panel>
</asp:Panel>
