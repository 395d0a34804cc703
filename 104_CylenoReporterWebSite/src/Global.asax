<%@ Application Language="C#" Inherits="Cyleno.Reporter.WebSite.Global" %>
