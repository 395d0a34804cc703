<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReportView.aspx.cs" Inherits="Cyleno.Reporter.WebSite.Views.ReportView" %>
<%@ Register TagPrefix="reporter" Namespace="Cyleno.Reporter.WebSite.Views.Controls" Assembly="Cyleno.Reporter.WebSite" %>
<%@ Register TagPrefix="reporter" TagName="ErrorView" Src="~/Views/Controls/ErrorViewControl.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ReportViewerScriptManager" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Timer ID="Timer1" runat="server" Interval="10" OnTick="Timer1_OnTick" />
                <div id="LoadingDiv" runat="server">Loading...</div>
                <reporter:ErrorView ID="ErrorView" runat="server" Visible="false" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                <reporter:ReportViewerAdapter ID="ReportViewer" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
