using System.Drawing;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace MelneRio.SettingsTool.Controls
{
    /// <summary>
    /// The self-signed certificate of a service's HTTPS endpoint, kept in the machine's personal store under
    /// its friendly name: shown, and made anew (for this host and the report viewer's host) on Generate.
    /// </summary>
    public class ManageCertificateControl : UserControl
    {
        private readonly Label lblEndpoint = new Label { Location = new Point(15, 20), AutoSize = true };
        private readonly TextBox tbCertificate = new TextBox { Location = new Point(15, 50), Size = new Size(600, 120), Multiline = true, ReadOnly = true };
        private readonly Button btnGenerate = new Button { Location = new Point(15, 180), Size = new Size(120, 27), Text = "&Generate", FlatStyle = FlatStyle.Flat };
        private string _friendlyName;
        private string _reportViewerHost;
        private Product _product;

        public ManageCertificateControl()
        {
            Controls.AddRange(new Control[] { lblEndpoint, tbCertificate, btnGenerate });
            btnGenerate.Click += (s, e) => Generate();
        }

        public void Init(IPEndPoint endpoint, Product product, string friendlyName, string reportViewerHost)
        {
            _product = product;
            _friendlyName = friendlyName;
            _reportViewerHost = reportViewerHost;
            lblEndpoint.Text = $"{CommonSettings.GetServiceDisplayName(product)}, HTTPS on {endpoint}";
            ShowCertificate();
        }

        /// <summary>
        /// The newest certificate with the friendly name, or null.
        /// </summary>
        public X509Certificate2 FindCertificate()
        {
            using (var store = new X509Store(StoreName.My, StoreLocation.LocalMachine))
            {
                store.Open(OpenFlags.ReadOnly);
                // Repeated Generate leaves several certificates with one friendly name; the latest
                // NotAfter wins.
                return store.Certificates.Cast<X509Certificate2>().Where(c => c.FriendlyName == _friendlyName)
                    .OrderByDescending(c => c.NotAfter).FirstOrDefault();
            }
        }

        public void Generate()
        {
            try
            {
                string host = Dns.GetHostName();
                // The report viewer host is a second name only if set and different from this
                // host.
                var names = new[] { host, _reportViewerHost }.Where(n => !string.IsNullOrEmpty(n)).Distinct().ToArray();
                // RSA 2048 with SHA-256; validity starts a day back and runs five years ahead.
                using (var certificate = X509Utils.CreateSelfSignedCertificate(_friendlyName, host, names, X509Utils.KeyAlgorithm.RSA, 2048,
                    X509Utils.SignatureAlgorithm.SHA256, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddYears(5)))
                using (var store = new X509Store(StoreName.My, StoreLocation.LocalMachine))
                {
                    // Older certificates with the same friendly name stay in the store;
                    // FindCertificate picks the newest.
                    store.Open(OpenFlags.ReadWrite);
                    store.Add(certificate);
                }
                Audit.TryReportAdminAction($"Self-signed certificate '{_friendlyName}' has been generated", "GenerateCertificate");
            }
            catch (Exception ex)
            {
                // A failure is audited, logged and shown, and the control stays usable.
                Audit.TryReportAdminAction($"Failed to generate certificate '{_friendlyName}'", "GenerateCertificate", ex);
                Utilities.BaseLog.WriteError(ex);
                MessageBox.Show(ex.Message, "Certificate", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after success or failure, so the box shows what the store now holds.
            ShowCertificate();
        }

        private void ShowCertificate()
        {
            try
            {
                var certificate = FindCertificate();
                tbCertificate.Text = certificate == null
                    ? "No certificate"
                    : $"Subject: {certificate.Subject}\r\nThumbprint: {certificate.Thumbprint}\r\nValid: {certificate.NotBefore} - {certificate.NotAfter}";
            }
            catch (Exception ex)
            {
                // A store that cannot be read shows its error in place of the details.
                tbCertificate.Text = ex.Message;
            }
        }
    }
}
