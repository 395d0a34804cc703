using System.Drawing;
using System.Windows.Forms;

namespace Editor
{
    partial class Form1
    {
        internal FastColoredTextBoxNS.FastColoredTextBox fctb;
        internal TreeView tvObjects;
        internal Label lblStatus;
        internal BVEditor.ProgressBarColor progressBar;
        internal Button btnCheck;
        internal Button btnOK;
        internal Button btnCancel;

        private void InitializeComponent()
        {
            fctb = new FastColoredTextBoxNS.FastColoredTextBox();
            tvObjects = new TreeView();
            lblStatus = new Label();
            progressBar = new BVEditor.ProgressBarColor();
            btnCheck = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            var bottom = new Panel();
            SuspendLayout();

            fctb.Dock = DockStyle.Fill;
            fctb.Font = new Font(FontFamily.GenericMonospace, 10F);

            tvObjects.Dock = DockStyle.Right;
            tvObjects.Width = 240;
            tvObjects.ShowNodeToolTips = true;
            tvObjects.NodeMouseDoubleClick += tvObjects_NodeMouseDoubleClick;

            bottom.SetBounds(0, 416, 780, 64);
            bottom.Dock = DockStyle.Bottom;
            lblStatus.SetBounds(8, 6, 560, 20);
            lblStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            progressBar.SetBounds(8, 34, 200, 20);
            btnCheck.SetBounds(480, 32, 90, 26);
            btnCheck.Text = "Validate";
            btnCheck.Click += btnCheck_Click;
            btnOK.SetBounds(580, 32, 90, 26);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.SetBounds(680, 32, 90, 26);
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            foreach (Button b in new[] { btnCheck, btnOK, btnCancel })
                b.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            bottom.Controls.AddRange(new Control[] { lblStatus, progressBar, btnCheck, btnOK, btnCancel });

            ClientSize = new Size(780, 480);
            Controls.Add(fctb);
            Controls.Add(tvObjects);
            Controls.Add(bottom);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Expression editor";
            ResumeLayout(false);
        }
    }
}
