namespace MelneRio.Collector.Internal.Cryptography
{
	/// <summary>
	/// Provides methods for string encoding and decoding
	/// </summary>
	public interface IStringCipher
	{
		/// <summary>
		/// Password is settable, so Encrypt and Decrypt depend on whatever password is set at call
		/// time.
		/// </summary>
		string Password { get; set; }
		string Encrypt(string text);
		string Decrypt(string text);
	}
}
