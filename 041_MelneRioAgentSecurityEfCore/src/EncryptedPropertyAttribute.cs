/*
 * Marks an entity property whose stored value is encrypted, with the stored type defaulting to
 * byte[] when none is given.
 */
using System;

namespace MelneRio.Agent.Security.EfCore
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EncryptedPropertyAttribute : Attribute
    {
        public Type EncryptedValueType { get; }

        public EncryptedPropertyAttribute(Type encryptedValueType = null)
        {
            EncryptedValueType = encryptedValueType ?? typeof(byte[]);
        }
    }
}
