/*
 * Reads polymorphic ControlFlowItemDto JSON. ReadJson loads the object, maps its TypeGuid property
 * through the resolver to a concrete type, and deserializes into that type with a separate inner
 * serializer. The nested RecursionProtectResolver stops that inner pass from re-entering this
 * converter. CanWrite is false, so writing falls back to Json.NET's default behaviour.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Cyleno.Deployment.Implementation.Dto;

namespace MelneRio.Agent.Deployment.Management.Serialization
{
    /// <inheritdoc />
    internal class ControlFlowItemDtoConverter : JsonConverter
    {
        private readonly ControlFlowDtoTypeResolver _resolver;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlFlowItemDtoConverter"/> class.
        /// </summary>
        public ControlFlowItemDtoConverter()
            : this(new ControlFlowDtoTypeResolver())
        {
        }

        /// <summary>
        /// Field initializers run before either constructor body, so both constructors get these
        /// settings. The inner serializer uses only these settings and ignores the outer
        /// serializer's settings and converters.
        /// </summary>
        private readonly JsonSerializerSettings _options = new JsonSerializerSettings()
        {
            ContractResolver = new RecursionProtectResolver(typeof(ControlFlowItemDto)),
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlFlowItemDtoConverter"/> class.
        /// </summary>
        /// <param name="resolver">Instance of <see cref="ControlFlowDtoTypeResolver"/> that is intended to provide object type resolution.</param>
        public ControlFlowItemDtoConverter(ControlFlowDtoTypeResolver resolver)
        {
            _resolver = resolver ?? throw new ArgumentNullException(nameof(resolver));
        }

        /// <inheritdoc />
        public override bool CanConvert(Type objectType)
            => objectType == typeof(ControlFlowItemDto);

        /// <inheritdoc />
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var item = JObject.Load(reader);

            // The property name is matched case-insensitively. A missing property throws
            // NotSupportedException, and a value that is not a Guid throws FormatException from
            // Guid.Parse.
            if (!item.TryGetValue("TypeGuid", StringComparison.OrdinalIgnoreCase, out var typeGuidTok))
            {
                throw new NotSupportedException("ControlFlowItemDto should contain TypeGuid");
            }

            var typeGuid = Guid.Parse(typeGuidTok.Value<string>());

            if (!_resolver.TryResolve(typeGuid, out var targetType))
            {
                throw new InvalidOperationException($"Unable to resolve {typeGuid} to type");
            }

            return item.ToObject(targetType, JsonSerializer.CreateDefault(_options));
        }

        /// <inheritdoc />
        public override bool CanWrite => false;

        /// <inheritdoc />
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        private class RecursionProtectResolver : DefaultContractResolver
        {
            private readonly Type _type;

            public RecursionProtectResolver(Type type)
            {
                _type = type;
            }

            protected override JsonConverter ResolveContractConverter(Type objectType)
            {
                // For a concrete subtype of ControlFlowItemDto, no converter is returned. This
                // drops any converter declared on the type and keeps the inner pass from calling
                // this converter again. Abstract types still get whatever the base resolver finds.
                if (_type.IsAssignableFrom(objectType)
                    && !objectType.IsAbstract)
                {
                    return null;
                }

                return base.ResolveContractConverter(objectType);
            }
        }
    }
}
