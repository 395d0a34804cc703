/*
 * Detects whether the caching service is installed and rewrites its JSON overrides file so the
 * service registers later with a freshly generated key pair. The service folder is found through
 * the Windows Installer product registered under a fixed upgrade code. The first registered
 * reporter entry in the file is stripped of its existing credentials. The new certificate is
 * stored in common settings, while the encrypted private key goes into the file.
 */
using System.ServiceProcess;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SelvoVio;

namespace MelneRio.SettingsTool;

internal class CachingServiceSettings
{
    public const string ServiceAppSettingsOverridesFile = "appsettings.overrides.json";

    private const string MsiServiceUpgradeCode = "{54A9EBED-C39E-44D5-B0F6-9A22AC004039}";
    private const string MsiServiceExeComponentCode = "{49079349-A30B-45E3-A3FF-A492005E9EDA}";

    public const string ServiceName = "CylenoCHS";
    public const string ServiceDisplayName = "Cyleno ONE Caching Service";

    public static bool IsInstalled()
    {
        try
        {
            // Reading Status forces the service lookup. Only an inner Win32 error with native code
            // 1060 is treated as not installed; any other failure propagates to the caller.
            using (var serviceController = new ServiceController(ServiceName))
                _ = serviceController.Status;
        }
        catch (InvalidOperationException ioEx) when (ioEx.InnerException is System.ComponentModel.Win32Exception {NativeErrorCode: 1060})
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// We need to use Newtonsoft.Json instead of System.Text.Json because of need to keep it's JObject formatting
    /// </summary>
    public static void EnforceCachingServiceDelayedRegistration()
    {
        var overridesFilePath = $"{GetServiceDir()}/{ServiceAppSettingsOverridesFile}";
        var rootJObj = JObject.Parse(File.ReadAllText(overridesFilePath));
        var (certificate, privateKey) = GenerateKeys();
        // The certificate PEM is stored line by line with empty lines dropped. This runs before
        // the reporter record is checked, so the setting is already assigned if the exception
        // below is thrown.
        Settings.CommonSettings.ReporterCachingServiceCertificate = certificate.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        var encryptedPrivateKey = Encryption.EncryptData(JsonConvert.SerializeObject(privateKey));
        var reporterRecord = rootJObj["Authorization"]?["RegisteredReporters"]?[0];
        if (reporterRecord == null)
            throw new Exception("Registered reporter record is missing in Cyleno ONE Caching Service configuration");

        // The indexer returns the value token, so its Parent, the JSON property, is what gets
        // removed. Keys that are absent are skipped by the null-conditional chain.
        reporterRecord["CrAppId"]?.Parent?.Remove();
        reporterRecord["PublicKey"]?.Parent?.Remove();
        reporterRecord["PrivateKey"]?.Parent?.Remove();
        reporterRecord["ReporterUid"] = Guid.NewGuid().ToString();
        reporterRecord["DelayedConnectionPrivateKey"] = encryptedPrivateKey;

        var resultJson = JsonConvert.SerializeObject(rootJObj, new JsonSerializerSettings() { DefaultValueHandling = DefaultValueHandling.Ignore, Formatting = Formatting.Indented });
        File.WriteAllText(overridesFilePath, resultJson);
    }

    private static string GetServiceDir()
    {
        try
        {
            // When several products share the upgrade code, only the first is used. The component
            // path points to the service executable, whose folder holds the overrides file.
            var relatedCodes = MsiApi.EnumRelatedProducts(MsiServiceUpgradeCode);
            if (relatedCodes.Count == 0)
                throw new Exception("Cyleno ONE Caching Service is not installed");

            string binPath = MsiApi.GetComponentPath(relatedCodes[0], MsiServiceExeComponentCode);
            return Path.GetDirectoryName(binPath)!;
        }
        catch
        {
            throw;
        }
    }
    
    /// <summary>
    /// Creates a 2048-bit RSA key and a self-signed certificate with an empty subject, valid for
    /// twelve months from now. The first tuple element is the certificate PEM, and the second is
    /// the full key, private parameters included, as a JSON Web Key.
    /// </summary>
    private static (string PublicKey, JsonWebKey PrivateKey) GenerateKeys()
    {
        using (var rsa = RSA.Create(2048))
        {
            var request = new CertificateRequest(string.Empty, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using (var cert = request.CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddMonths(12)))
            {
                string publicKey = cert.ExportCertificatePem();
                var privateKey = JsonWebKeyConverter.ConvertFromSecurityKey(
                    new RsaSecurityKey(rsa.ExportParameters(includePrivateParameters: true)));

                return (publicKey, privateKey);
            }
        }
    }
}
