using System.Drawing;
using System.Windows.Forms;

namespace ReportGenerators
{
    /// <summary>The viewer's About box: its name, version and description, and how to start it.</summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Text = "About Report Viewer";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(460, 300);
            var text = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                Text = Application.ProductName + " " + Application.ProductVersion + "\r\n\r\n"
                    + ReportViewer.Properties.Resources.Description + "\r\n\r\n" + ReportViewer.Properties.Resources.Usage,
            };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(text);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
