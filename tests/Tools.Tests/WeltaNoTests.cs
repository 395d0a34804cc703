using System;
using System.Security.Cryptography;
using System.Text;
using WeltaNo;
using Xunit;

namespace Tools.Tests
{
    /// <summary>
    /// 011: the DES protector. Its key comes from the Windows CryptoAPI (CryptDeriveKey), which other
    /// systems lack.
    /// </summary>
    public class WeltaNoTests
    {
        [Fact]
        public void DesEncoder_EncodesAValueThatDecryptsBack()
        {
            var encoder = new DES_Encoder();
            // Off Windows the encoder throws PlatformNotSupportedException rather than encoding.
            if (!OperatingSystem.IsWindows())
            {
                Assert.Throws<PlatformNotSupportedException>(() => encoder.EncodeString("Server=db;Password=secret"));
                return;
            }

            byte[] encoded = Convert.FromBase64String(encoder.EncodeString("Server=db;Password=secret"));

            byte[] iv = { 0x10, 0x03, 0x05, 0x02, 0x08, 0x03, 0x08, 0x04 };
            using var des = DES.Create();
            des.Key = new PasswordDeriveBytes("<DES_KEY_WORD_PLACEHOLDER>", new byte[8]).CryptDeriveKey("DES", "SHA1", 64, iv);
            des.IV = iv;
            byte[] decoded = des.CreateDecryptor().TransformFinalBlock(encoded, 0, encoded.Length);
            // The plaintext is UTF-16 (Encoding.Unicode). With a different key or IV,
            // TransformFinalBlock fails its padding check or yields other text.
            Assert.Equal("Server=db;Password=secret", Encoding.Unicode.GetString(decoded));
        }
    }
}
