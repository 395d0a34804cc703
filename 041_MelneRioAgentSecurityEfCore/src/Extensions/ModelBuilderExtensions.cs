using Microsoft.EntityFrameworkCore;
using System.Linq;
using MelneRio.Agent.Security.EfCore.ValueConversion;
using MelneRio.Agent.Security.Encryption;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Security.EfCore.Extensions
{
    public static class ModelBuilderExtensions
    {
        public static ModelBuilder WithEncryption(this ModelBuilder builder, IEncryptionKeyProvider encryptionKeyProvider)
        {
            var encryptionProvider = new AesEncryptionProvider(encryptionKeyProvider);

            foreach (var entityType in builder.Model.GetEntityTypes())
            {
                foreach (var property in entityType.GetProperties())
                {
                    if (IsDiscriminator(property)) continue;

                    // Only attributes declared on this exact property are found, because inherit
                    // is false.
                    if (property.PropertyInfo?.GetCustomAttributes(typeof(EncryptedPropertyAttribute),
                        inherit: false).FirstOrDefault() is EncryptedPropertyAttribute attribute)
                    {
                        // One AesEncryptionProvider is shared by every converter built in this
                        // call; unsupported type pairs throw here, while the model is being built.
                        var converter = ValueEncryptorFactory.CreateValueEncryptor(encryptionProvider,
                            valueType: property.ClrType,
                            encryptedValueType: attribute.EncryptedValueType);

                        property.SetValueConverter(converter);
                    }
                }
            }

            return builder;
        }

        /// <summary>
        /// Shadow properties have no PropertyInfo, so they are skipped along with any property
        /// named Discriminator.
        /// </summary>
        static bool IsDiscriminator(Microsoft.EntityFrameworkCore.Metadata.IMutableProperty property)
            => property.Name == "Discriminator" || property.PropertyInfo == null;
    }
}
