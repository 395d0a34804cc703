using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using System;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Security.EfCore.ValueConversion
{
    internal static class ValueEncryptorFactory
    {
        /// <summary>
        /// Only a byte[] property stored as byte[] gets a converter, for example one marked with
        /// the attribute's default type. A string property throws NotSupportedException, and the
        /// message names the encrypted type, not the property's type.
        /// </summary>
        public static ValueConverter CreateValueEncryptor(IEncryptionProvider encryptionProvider, Type valueType, Type encryptedValueType)
        {
            if (valueType == typeof(byte[]) && encryptedValueType == typeof(byte[]))
            {
                return BinaryValueEncryptor.Create(encryptionProvider);
            }

            throw new NotSupportedException($"Failed to perform the operation. Unknown encryption type: {encryptedValueType}.");
        }
    }
}
