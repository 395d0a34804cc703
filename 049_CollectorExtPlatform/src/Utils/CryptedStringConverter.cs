/*
 * Maps SecureString properties to encrypted strings for Entity Framework Core. Writes unwrap the
 * secure value and encrypt it, and reads decrypt the stored text and wrap it again. The
 * constructor is private, so the shared Default instance is the only one.
 */
using System;
using System.Security;
using Serilog;
using Collector.ExtPlatform.Extensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Cyleno.StructuredLogging;
using SelvoVio;

namespace Collector.ExtPlatform.Utils
{
	public class CryptedStringConverter : ValueConverter<SecureString?, string?>
	{
		private CryptedStringConverter(ConverterMappingHints? mappingHints = null) : base(
			passSec =>
				ConvertToProviderFunc(passSec),
			passStr =>
				ConvertFromProviderFunc(passStr), mappingHints)
		{
		}

		public static ValueConverter Default { get; } = new CryptedStringConverter();


		static string? ConvertToProviderFunc(SecureString? pass)
		{
			try
			{
				return Encryption.EncryptData(pass.ToNormalString());
			}
			catch (Exception ex)
			{
				// Any failure during conversion or encryption surfaces as
				// InvalidOperationException, with the original exception kept as the inner
				// exception.
				throw new InvalidOperationException($"CryptedStringConverter: {ex.Message}", ex);
			}
		}

		private static readonly ILogger Log = LogProvider.GetLogger(null, null, 1);

		static SecureString ConvertFromProviderFunc(string? value)
		{
			try
			{
				if (value == null)
					throw new ArgumentNullException(nameof(value));

				return Encryption.DecryptData(value).ToSecureString();
			}
			catch (Exception ex)
			{
				// A null column or a failed decryption is logged and read back as an empty
				// SecureString instead of throwing.
				Log.Error(ex);
				return new SecureString();
			}
		}
	}
}
