// Stands in for IIS's one-to-one client certificate mapping: a request's TLS client certificate, as the front end (nginx) passes it, signs the request in as the local account mapped to the certificate's thumbprint.
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Configuration;

namespace IisStandIn
{
    /// <summary>
    /// On AuthenticateRequest: the client certificate is read from the header X-SSL-Client-Cert that the front end sets
    /// (URL-escaped PEM); appSettings "ClientCertificateMapping:THUMBPRINT" names the account it maps to.
    /// A mapped certificate makes the request's user that account's authenticated WindowsIdentity
    /// (authentication type SSL/PCT, as IIS gives it); any other request stays anonymous.
    /// </summary>
    public class ClientCertificateMappingModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.AuthenticateRequest += (sender, e) => Authenticate(((HttpApplication)sender).Context);
        }

        private static void Authenticate(HttpContext context)
        {
            var pem = context.Request.ServerVariables["HTTP_X_SSL_CLIENT_CERT"];
            if (string.IsNullOrEmpty(pem))
                return;
            var body = Regex.Replace(Uri.UnescapeDataString(pem), "-----[^-]+-----|\\s", "");
            var certificate = new X509Certificate2(Convert.FromBase64String(body));
            var account = WebConfigurationManager.AppSettings["ClientCertificateMapping:" + certificate.Thumbprint];
            if (string.IsNullOrEmpty(account))
                return;
            var token = new WindowsIdentity(account).Token;
            context.User = new WindowsPrincipal(new WindowsIdentity(token, "SSL/PCT", WindowsAccountType.Normal, true));
        }

        public void Dispose()
        {
        }
    }
}
