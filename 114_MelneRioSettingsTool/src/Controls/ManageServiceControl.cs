using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;

namespace MelneRio.SettingsTool.Controls
{
    /// <summary>
    /// One service of the suite: its name and status, refreshed every two seconds while shown, with Start and
    /// Stop (through CommonSettings, which audits both).
    /// </summary>
    public class ManageServiceControl : UserControl
    {
        private readonly Label lblName = new Label { Location = new Point(15, 20), AutoSize = true };
        private readonly Label lblStatus = new Label { Location = new Point(15, 50), AutoSize = true };
        private readonly Button btnStart = new Button { Location = new Point(15, 85), Size = new Size(88, 27), Text = "S&tart", FlatStyle = FlatStyle.Flat };
        private readonly Button btnStop = new Button { Location = new Point(110, 85), Size = new Size(88, 27), Text = "St&op", FlatStyle = FlatStyle.Flat };
        /// <summary>
        /// Ticks on the UI thread; Init starts it and DeInit stops it.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 2000 };
        private Product _product;

        public ManageServiceControl()
        {
            Controls.AddRange(new Control[] { lblName, lblStatus, btnStart, btnStop });
            btnStart.Click += (s, e) => Run(() => CommonSettings.StartService(_product));
            btnStop.Click += (s, e) => Run(() => CommonSettings.StopService(_product));
            _timer.Tick += (s, e) => RefreshStatus();
        }

        public void Init(Product product)
        {
            _product = product;
            lblName.Text = CommonSettings.GetServiceDisplayName(product);
            RefreshStatus();
            _timer.Start();
        }

        /// <summary>
        /// Stops polling while the control is hidden; a later Init starts it again.
        /// </summary>
        public void DeInit()
        {
            _timer.Stop();
        }

        /// <summary>
        /// Null when the status could not be read.
        /// </summary>
        public ServiceControllerStatus? Status { get; private set; }

        private void RefreshStatus()
        {
            try
            {
                Status = CommonSettings.GetServiceStatus(_product);
                lblStatus.Text = $"Status: {Status}";
            }
            catch (Exception ex)
            {
                // Not installed, or the service manager cannot be asked.
                Status = null;
                lblStatus.Text = $"Status: {ex.Message}";
            }
            // Start only from Stopped; Stop whenever the status is known and CommonSettings allows
            // it.
            btnStart.Enabled = Status == ServiceControllerStatus.Stopped;
            btnStop.Enabled = Status.HasValue && CommonSettings.CanStopService(_product);
        }

        private void Run(Action action)
        {
            // The action runs on the UI thread and blocks it, so the wait cursor shows until it
            // returns.
            Cursor = Cursors.WaitCursor;
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Utilities.BaseLog.WriteError(ex);
                MessageBox.Show(ex.Message, lblName.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
                // Refreshed after success or failure so the buttons match the service.
                RefreshStatus();
            }
        }

        /// <summary>
        /// The timer is disposed with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
