using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Security.EfCore.ValueConversion
{
    public class BinaryValueEncryptor : ValueConverter<byte[], byte[]>
    {
        /// <summary>
        /// The encryptor is kept alive after Create returns, as the conversion lambdas keep using it
        /// on every later read and write.
        /// </summary>
        public static ValueConverter Create(IEncryptionProvider encryptionProvider)
        {
            var encryptor = encryptionProvider.GetEncryptor();

            return new BinaryValueEncryptor(encryptor);
        }

        internal BinaryValueEncryptor(IEncryptor encryptor, ConverterMappingHints? mappingHints = null)
            : base(
                  v => encryptor.Encrypt(v),
                  e => encryptor.Decrypt(e),
                  mappingHints)
        { }

        /// <summary>
        /// False means EF Core does not pass nulls to the converter, so a null column stays null
        /// and is never encrypted.
        /// </summary>
        public override bool ConvertsNulls => false;
    }
}
