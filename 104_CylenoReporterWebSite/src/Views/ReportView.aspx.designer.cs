namespace Cyleno.Reporter.WebSite.Views
{
	public partial class ReportView
	{
		protected global::System.Web.UI.HtmlControls.HtmlHead Head;

		protected global::System.Web.UI.HtmlControls.HtmlForm form1;

		protected global::System.Web.UI.ScriptManager ReportViewerScriptManager;

		protected global::System.Web.UI.UpdatePanel UpdatePanel1;

		protected global::System.Web.UI.Timer Timer1;

		protected global::System.Web.UI.HtmlControls.HtmlGenericControl LoadingDiv;

		protected global::Cyleno.Reporter.WebSite.Views.Controls.ErrorViewControl ErrorView;

		protected global::System.Web.UI.UpdatePanel UpdatePanel2;

		protected global::Cyleno.Reporter.WebSite.Views.Controls.ReportViewerAdapter ReportViewer;
	}
}
