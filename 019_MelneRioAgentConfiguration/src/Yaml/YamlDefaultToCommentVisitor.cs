/*
 * Sits in a YamlDotNet serialization visitor chain and handles each object property as it is
 * written. It drops properties marked to hide while they hold their default, and writes a member's
 * description as a YAML comment above the key. It writes scalar properties itself as a key and
 * value pair, and passes non-scalar properties on to the next visitor. The default comes from the
 * descriptor's YamlDefaultInstanceValueAttribute, which the reflection inspector builds from a
 * freshly constructed container.
 */
using System;
using System.Reflection;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.ObjectGraphVisitors;

namespace MelneRio.Agent.Configuration.Yaml
{
    public class YamlDefaultToCommentVisitor : ChainedObjectGraphVisitor
    {
        public const string DefaultValueTag = "_default_value_";
        private IEventEmitter _eventEmitter;
        
        public YamlDefaultToCommentVisitor(IObjectGraphVisitor<IEmitter> nextVisitor, IEventEmitter eventEmitter) 
            : base(nextVisitor)
        {
            _eventEmitter = eventEmitter;
        }
        
        public override bool EnterMapping(IPropertyDescriptor key, IObjectDescriptor value, IEmitter context, ObjectSerializer serializer)
        {
            var defaultValueAttr = key.GetCustomAttribute<YamlReflectionPropertyInspector.YamlDefaultInstanceValueAttribute>();
            var yamlCustomAttr = key.GetCustomAttribute<YamlCustomAttribute>();
            var yamlMemberAttr = key.GetCustomAttribute<YamlDotNet.Serialization.YamlMemberAttribute>();

            // Without that attribute, strings default to "" and other types to null, and a null
            // value always counts as default.
            object? defaultValue = defaultValueAttr != null ? defaultValueAttr.DefaultValue.Value :
                value.Type == typeof(string) ? "" : null;
            bool isScalarValue = IsScalarType(value.Type);
            bool isDefault = Equals(value.Value, defaultValue) || value.Value == null;
            string? description = !String.IsNullOrEmpty(yamlMemberAttr?.Description) ?
                    yamlMemberAttr.Description :
                    null;

            if (yamlCustomAttr?.HideIfDefault == true && isDefault)
                return false;

            if (isScalarValue)
            {
                if (description != null)
                    context.Emit(new Comment("   " + description, false));

                var key4Comment = key.Name;

                _eventEmitter.Emit(new ScalarEventInfo(new ObjectDescriptor(key4Comment, typeof(string), typeof(string))), context);
                _eventEmitter.Emit(new ScalarEventInfo(value), context);
                // Returning false stops the chain and the serializer from writing this property
                // again after the key and value emitted here.
                return false;
            }

            if (description != null)
                context.Emit(new Comment("   " + description, false));
                
            return base.EnterMapping(key, value, context, serializer);
        }

        /// <summary>
        /// Enums count by their underlying type and Nullable&lt;T&gt; is unwrapped, so int?, an
        /// int-backed enum, DateTime, TimeSpan, decimal and string all count as scalars.
        /// </summary>
        private static bool IsScalarType(Type curType)
        {
            if (curType.GetTypeInfo().IsEnum)
                curType = Enum.GetUnderlyingType(curType);

            if (curType.IsGenericType && curType.GetGenericTypeDefinition() == typeof(Nullable<>))
                curType = curType.GetGenericArguments()[0];

            return curType.IsPrimitive || curType == typeof(DateTime) || curType == typeof(string) ||
                   curType == typeof(TimeSpan) || curType == typeof(decimal);
        }
    }
}
