/*
 * Encrypts with the certificate's RSA public key and decrypts with its private key, both using
 * OAEP padding with SHA-256.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Security.Encryption
{
	internal class CertificateRsaEncryptor : IEncryptor
	{
		private static readonly RSAEncryptionPadding Padding = RSAEncryptionPadding.OaepSHA256;

		private readonly X509Certificate2 _certificate;

		public CertificateRsaEncryptor(X509Certificate2 certificate) => _certificate = certificate;

		public void Dispose()
		{
		}

		public byte[] Encrypt(byte[] value)
		{
			// A new RSA object is taken on each call and disposed afterwards. With OAEP-SHA256 and
			// a 2048-bit key, the plaintext may be at most 256 − 66 = 190 bytes, which is enough
			// for a 32-byte key.
			using var rsa = _certificate.GetRSAPublicKey() 
			                ?? throw new Exception("Failed to retrieve the certificate public key");

			return rsa.Encrypt(value, Padding);
		}

		public byte[] Decrypt(byte[] encryptedValue)
		{
			// Decryption needs the private key, so a certificate loaded without one throws here.
			using var rsa = _certificate.GetRSAPrivateKey() 
			                ?? throw new Exception("Failed to retrieve the certificate private key");

			return rsa.Decrypt(encryptedValue, Padding);
		}
	}
}
