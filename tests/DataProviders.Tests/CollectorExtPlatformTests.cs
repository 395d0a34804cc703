using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Collector.ExtPlatform.Migrations;
using Collector.ExtPlatform.Models;
using MelneRio.Collector;
using Xunit;

namespace DataProviders.Tests;

/// <summary>
/// 049: the extended platform collector's record fields as its callers serialize them, and the stored passwords of
/// the older format that its migration re-encrypts.
/// </summary>
public class CollectorExtPlatformTests
{
    /// <summary>
    /// This class is never instantiated and only exposes the protected static DecryptOldPassword.
    /// </summary>
    private abstract class PasswordMigration : ReEncryptPasswords
    {
        public static string Decrypt(string value) => DecryptOldPassword(value);
    }

    [Fact]
    public void TheAboutRecordsVersionFieldIsSerialized()
    {
        // Single fails unless the version is the record's only serializable field.
        var version = new AboutInfo().Cast<ISerializable>().Single();
        var xml = (string)version.Serialize(ESerializationMethod.Default);
        Assert.Contains($"value=\"{typeof(AboutInfo).Assembly.GetName().Version}\"", xml);
    }

    [Fact]
    public void AnOldFormatPasswordOfSeveralCipherBlocksIsDecryptedWhole()
    {
        // The password is 52 UTF-8 bytes, which PKCS7 padding makes 64, so the ciphertext is 4 AES
        // blocks.
        const string password = "a password long enough to span several cipher blocks";
        var passKey = (string)typeof(ReEncryptPasswords).GetField("PassKey", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null);
        // The old format is base64 of a 16-byte salt, a 16-byte IV and the CBC ciphertext. The key
        // comes from PBKDF2 with SHA-1, 1000 iterations, 16 bytes, so AES-128.
        byte[] salt = new byte[16], iv = new byte[16];
        using var aes = Aes.Create();
        aes.Key = Rfc2898DeriveBytes.Pbkdf2(passKey, salt, 1000, HashAlgorithmName.SHA1, 16);
        var stored = Convert.ToBase64String([.. salt, .. iv, .. aes.EncryptCbc(Encoding.UTF8.GetBytes(password), iv)]);
        // Decryption is given the value with a colon-separated suffix appended.
        Assert.Equal(password, PasswordMigration.Decrypt(stored + ":27484CDADB05"));
    }
}
