/*
 * Key names for the identity service URL, certificate thumbprint and credentials under a caller
 * prefix; IdentityServiceKeys("Cfg").Password yields "Cfg.IdentityServiceKeys.Password", and an
 * empty prefix leaves "IdentityServiceKeys.Password".
 */
using System.ComponentModel;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class IdentityServiceKeys : KeySet
    {
        public IdentityServiceKeys(string prefix) :
            base(GetKey(prefix, nameof(IdentityServiceKeys)))
        {
        }

        public string Url => GetKey(nameof(Url));

        public string CertificateThumbprint => GetKey(nameof(CertificateThumbprint));

        public string UserName => GetKey(nameof(UserName));

        public string Password => GetKey(nameof(Password));
    }
}
