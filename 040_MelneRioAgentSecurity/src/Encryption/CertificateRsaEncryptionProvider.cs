/*
 * Gives out a new CertificateRsaEncryptor for each call, all sharing the one certificate, which
 * this provider does not dispose.
 */
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Security.Encryption
{
	internal class CertificateRsaEncryptionProvider : IEncryptionProvider
	{
		private readonly X509Certificate2 _certificate;

		public CertificateRsaEncryptionProvider(X509Certificate2 certificate) => _certificate = certificate;

		public IEncryptor GetEncryptor() => new CertificateRsaEncryptor(_certificate);
	}
}
