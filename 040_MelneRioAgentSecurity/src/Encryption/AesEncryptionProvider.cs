using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Security.Encryption
{
	/// <summary>
	/// Hands out AES encryptors bound to the current data key of the key provider.
	/// </summary>
	public class AesEncryptionProvider : IEncryptionProvider
	{
		private readonly IEncryptionKeyProvider _keyProvider;

		public AesEncryptionProvider(IEncryptionKeyProvider keyProvider) => _keyProvider = keyProvider;

		public IEncryptor GetEncryptor() => new AesEncryptor(_keyProvider);
	}
}
