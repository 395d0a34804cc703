/*
 * Keeps one per-machine DPAPI entropy value in the local machine registry and caches it in a
 * static field. Initialization reads the value first. If it is absent, it creates the private key
 * with restricted access, writes a value from the factory and reads it back. After that, the
 * Entropy property serves the cached bytes. All registry helpers open the same key through
 * OpenBaseKey.
 */
using Microsoft.Win32;
using System.Runtime.Versioning;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;

namespace Cyleno.Reporter.CachingService.DataProtection;

[SupportedOSPlatform("windows")]
public class EntropyRepository
{
    private const string MelneRioPrivateRegistryKey = @"SOFTWARE\Cyleno\Cyleno ONE\Private";
    private const string EntropyName = "Entropy";
    /// <summary>
    /// Serializes initialization within the process so concurrent callers cannot both create and
    /// write a value.
    /// </summary>
    private static readonly object InitializeLock = new object();

    private static byte[]? _entropy;

    public static byte[] Entropy => _entropy ?? throw new InvalidOperationException("Entropy not initialized");

    public static void InitializeCreateIfNotSet()
    {
        InitializeCreateIfNotSet(EntropyName, () =>
        {
            // The default factory produces 32 bytes from the cryptographic random generator.
            var entropy = new byte[32];
            RandomNumberGenerator.Fill(entropy);
            return entropy;
        });
    }

    public static void InitializeCreateIfNotSet(string entropyValueName, Func<byte[]> entropyFactory)
    {
        lock (InitializeLock)
        {
            var entropy = GetEntropy(entropyValueName);
            if (entropy == null)
            {
                // Must run before SetEntropy, which opens the key for writing and assumes it
                // exists.
                EnsureRegistryPrivateKeyExists();

                SetEntropy(entropyValueName, entropyFactory.Invoke());
                // Read back so the cached value is exactly what the registry holds.
                entropy = GetEntropy(entropyValueName);
            }

            _entropy = entropy ?? throw new InvalidOperationException();
        }
    }

    private static void EnsureRegistryPrivateKeyExists()
    {
        using var registryHive = OpenBaseKey();
        using var registrySubKey = registryHive.OpenSubKey(MelneRioPrivateRegistryKey, true);
        // An existing key keeps its current access rules; only a newly created key is restricted.
        if (registrySubKey == null)
        {
            using var keyStream = registryHive.CreateSubKey(MelneRioPrivateRegistryKey, true);
            var keyAcl = keyStream.GetAccessControl(AccessControlSections.Access);
            var keyAccessFullControl = new HashSet<IdentityReference>()
            {
                new SecurityIdentifier(WellKnownSidType.CreatorOwnerSid, null),
                new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null),
                new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null),
            };

            // Remove all rules except those for CreatorOwner, LocalSystem and Administrators groups
            var entropyAccessRules = new List<RegistryAccessRule>();
            var oldRules = keyAcl.GetAccessRules(true, true, typeof(SecurityIdentifier));
            foreach (RegistryAccessRule rule in oldRules)
            {
                if (keyAccessFullControl.Contains(rule.IdentityReference))
                {
                    // The copies are explicit rules, so they remain after the inherited ones are
                    // discarded below.
                    entropyAccessRules.Add(new RegistryAccessRule(rule.IdentityReference, rule.RegistryRights, rule.InheritanceFlags, rule.PropagationFlags, rule.AccessControlType));
                }
            }

            // Blocks inheritance from the parent key and drops inherited rules, leaving only the
            // copies added next.
            keyAcl.SetAccessRuleProtection(true, false);
            foreach (var entropyAccessRule in entropyAccessRules)
            {
                keyAcl.AddAccessRule(entropyAccessRule);
            }

            keyStream.SetAccessControl(keyAcl);
        }
    }

    private static void SetEntropy(string entropyValueName, byte[]? value)
    {
        using var registryHive = OpenBaseKey();
        using var registrySubKey = registryHive.OpenSubKey(MelneRioPrivateRegistryKey, true)!;
        registrySubKey.SetValue(entropyValueName, value);
    }

    private static byte[]? GetEntropy(string entropyValueName)
    {
        using var registryHive = OpenBaseKey();
        using var registrySubKey = registryHive.OpenSubKey(MelneRioPrivateRegistryKey, false);
        // Returns null when either the key or the value is missing.
        return (byte[]?)registrySubKey?.GetValue(entropyValueName);
    }
    private static RegistryKey OpenBaseKey()
    {
        // Uses the 64-bit view on a 64-bit OS so 32-bit and 64-bit processes read the same key.
        if (Environment.Is64BitOperatingSystem)
        {
            return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
        }
        else
        {
            return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
        }
    }
}
