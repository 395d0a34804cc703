/*
 * Carries the settings needed to build an updater REST client: the updater and identity-service
 * URLs with their certificate thumbprints, a user name, a password and a retry flag. The Key
 * property joins all seven values with colons and hashes them with SHA-256, so the key is a
 * fixed-length hex string whatever the inputs.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Interface.Utils;

#nullable enable

namespace MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources.CylenoUpdater
{
    /// <summary>
    /// Marked serializable with DataMember properties so instances can be serialized. The private
    /// setters keep each value fixed once it is set, which keeps Key stable for that instance.
    /// </summary>
    [Serializable]
    public class UpdaterRestClientParameters : ISharedResourceParameters
    {
        /// <summary>
        /// Thumbprints are part of the key, so parameters differing only in thumbprints map to
        /// separate pooled connections. Hashing keeps the password out of the key text, and changing
        /// any hashed field gives a new key.
        /// </summary>
        public string Key => $"UpdaterRestConnection:{Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(string.Join(":", new object[] { UpdaterUrl, UpdaterCertificateThumbprint, IdentityServiceUrl, IdentityServiceCertificateThumbprint, UserName, Password, EnableRetries }))))}";

        [DataMember] 
        public string UpdaterUrl { get; private set; }

        [DataMember] 
        public string UpdaterCertificateThumbprint { get; private set; }

        [DataMember] 
        public string IdentityServiceUrl { get; private set; }

        [DataMember] 
        public string IdentityServiceCertificateThumbprint { get; private set; }

        [DataMember] 
        public string UserName { get; private set; }

        [DataMember] 
        public string Password { get; private set; }

        [DataMember] 
        public bool EnableRetries { get; private set; }

        /// <summary>
        /// No argument is checked here, and null strings are accepted. In Key, string.Join turns a
        /// null into an empty segment, so null and empty values give the same key. The flag appears
        /// as True or False. The remote factory rejects a null user name, password or thumbprint
        /// only when it builds the client.
        /// </summary>
        public UpdaterRestClientParameters(string updaterUrl, string updaterCertificateThumbprint, string identityServiceUrl, string identityServiceCertificateThumbprint, string userName, string password, bool enableRetries)
        {
            UpdaterUrl = updaterUrl;
            UpdaterCertificateThumbprint = updaterCertificateThumbprint;
            IdentityServiceUrl = identityServiceUrl;
            IdentityServiceCertificateThumbprint = identityServiceCertificateThumbprint;
            UserName = userName;
            Password = password;
            EnableRetries = enableRetries;
        }
    }
}
