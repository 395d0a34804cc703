<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ErrorViewControl.ascx.cs" Inherits="Cyleno.Reporter.WebSite.Views.Controls.ErrorViewControl" %>
<div class="error-view">
    <h2><asp:Literal ID="NameLiteral" runat="server" /></h2>
    <pre><asp:Literal ID="ContentLiteral" runat="server" Mode="Encode" /></pre>
</div>
