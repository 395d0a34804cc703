/*
 * Chooses serializers. Current is always the JSON serializer, used for new writes. Get returns the
 * serializer matching the type recorded with stored data.
 */
using System;
using System.Collections.Generic;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Management.Serialization
{
    /// <inheritdoc />
    internal class SerializerProvider : ISerializerProvider
    {
        /// <summary>
        /// Static, so every provider instance shares one JsonActivitySerializer.
        /// </summary>
        private static readonly JsonActivitySerializer JsonSerializer = new JsonActivitySerializer();
        private readonly Dictionary<SerializerType, ISerializer> _serializers = new()
        {
            { JsonSerializer.Type, JsonSerializer },
        };

        /// <inheritdoc />
        public ISerializer Current => JsonSerializer;

        /// <inheritdoc />
        public ISerializer Get(SerializerType serializerType)
        {
            if (!_serializers.TryGetValue(serializerType, out var serializer))
            {
                // Any serializer type other than JSON throws NotSupportedException naming it.
                throw new NotSupportedException(serializerType.ToString());
            }

            return serializer;
        }
    }
}
