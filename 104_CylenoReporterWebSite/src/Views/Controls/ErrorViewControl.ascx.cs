using System.Web.UI;
using System.Web.UI.WebControls;

namespace Cyleno.Reporter.WebSite.Views.Controls
{
    /// <summary>
    /// Shows why a report cannot be viewed: a heading (MessageName, also the page's title) and the message.
    /// </summary>
    public partial class ErrorViewControl : UserControl
    {
        protected Literal NameLiteral;

        protected Literal ContentLiteral;

        public string MessageName { get; set; } = "Report cannot be displayed";

        public string MessageContent { get; set; }

        /// <summary>
        /// The texts are taken when the control renders: the viewer may report its error after this
        /// control's PreRender.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            NameLiteral.Text = System.Web.HttpUtility.HtmlEncode(MessageName);
            ContentLiteral.Text = MessageContent;
            base.Render(writer);
        }
    }
}
