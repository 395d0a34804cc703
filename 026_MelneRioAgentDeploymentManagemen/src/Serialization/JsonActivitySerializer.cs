/*
 * Encodes deployment objects as UTF-8 JSON bytes and decodes them back. A single Json.NET
 * serializer built from static settings does the work. Every public method is a typed wrapper over
 * SerializeObj or Deserialize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Management.Serialization
{
    /// <inheritdoc />
    internal class JsonActivitySerializer : ISerializer
    {
        /// <summary>
        /// TypeNameHandling.All writes a type name with each object, which lets the interface-typed
        /// Deserialize calls rebuild concrete types. JsonInt32Converter makes in-range integers
        /// read into int, long or object slots come back as int. For example, 42 stored in the
        /// shared store returns as Int32 rather than Int64.
        /// </summary>
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.All,

            // Should be the latest.
            Converters = new JsonConverter[]
            {
                new ControlFlowItemDtoConverter(),
                new JsonInt32Converter()
            }
        };
        
        /// <summary>
        /// Created once per instance and reused for every call.
        /// </summary>
        private readonly JsonSerializer _serializer = JsonSerializer.CreateDefault(SerializerSettings);

        /// <inheritdoc />
        public SerializerType Type => SerializerType.Json;

        /// <inheritdoc />
        public byte[] Serialize(IActivityParameters parameters)
            => SerializeObj(parameters);

        /// <inheritdoc />
        public byte[] Serialize(ITaskSharedStore store)
            => SerializeObj(store);

        /// <inheritdoc />
        public IActivityParameters DeserializeParameters(byte[] serializedParameters)
            => Deserialize<IActivityParameters>(serializedParameters);

        /// <inheritdoc />
        public ITaskSharedStore DeserializeStore(byte[] serializedStore)
            => Deserialize<ITaskSharedStore>(serializedStore);

        /// <inheritdoc />
        public byte[] Serialize(ISharedResourceParameters data)
            => SerializeObj(data);

        /// <inheritdoc />
        public ISharedResourceParameters DeserializeSharedResourceParameters(byte[] data)
            => Deserialize<ISharedResourceParameters>(data);

        /// <inheritdoc />
        public byte[] Serialize(ISharedResource data)
            => SerializeObj(data);

        /// <inheritdoc />
        public ISharedResource DeserializeSharedResource(byte[] data)
            => Deserialize<ISharedResource>(data);

        /// <inheritdoc />
        public byte[] Serialize(List<IReleasePolicy> data)
            => SerializeObj(data);

        /// <inheritdoc />
        public List<IReleasePolicy> DeserializeReleasePolicies(byte[] data)
            => Deserialize<List<IReleasePolicy>>(data);

        private byte[] SerializeObj(object obj)
        {
            using var ms = new MemoryStream();
            // Encoding.UTF8 makes the writer emit a byte order mark first. Disposing the writer at
            // the end of this block flushes the JSON into the stream before ToArray copies it.
            // ToArray still works after the stream has been closed.
            using (var sw = new StreamWriter(ms, Encoding.UTF8, 1048576))
            {
                _serializer.Serialize(sw, obj);
            }

            ms.Flush();
            return ms.ToArray();
        }

        private T Deserialize<T>(byte[] serialized)
        {
            using var ms = new MemoryStream(serialized);
            // Byte order mark detection is on, so the mark written by SerializeObj is consumed
            // instead of reaching the JSON reader.
            using var sr = new StreamReader(ms, Encoding.UTF8, true, 4096, true);
            using var jtr = new JsonTextReader(sr);

            var result = _serializer.Deserialize<T>(jtr);

            // A payload that reads as null, such as the JSON literal null, throws instead of
            // returning null.
            if (result == null)
            {
                throw new InvalidOperationException("Unable to read the JSON configuration. " +
                                                   $"Failed to convert data to: {typeof(T)}.");
            }

            return result;
        }
    }
}
