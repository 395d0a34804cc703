/*
 * Supplies YamlDotNet with the properties of a type to read or write, plus a default value for
 * each. GetProperties filters the runtime properties and wraps each one in a descriptor. The
 * descriptor's GetCustomAttribute returns a YamlDefaultInstanceValueAttribute that holds the same
 * property as read from one cached, parameterless-constructed instance of the container type. The
 * loading flag matters only for DoNotSave, which hides properties when serializing but not when
 * deserializing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

using YamlDotNet.Serialization;
using YamlDotNet.Serialization.TypeInspectors;
using YamlDotNet.Serialization.TypeResolvers;

namespace MelneRio.Agent.Configuration.Yaml
{
    internal class YamlReflectionPropertyInspector : ReflectionTypeInspector
    {
        private readonly bool _isLoading;
        private readonly ITypeResolver _typeResolver;

        public YamlReflectionPropertyInspector(bool isLoading, ITypeResolver? typeResolver = null)
        {
            _isLoading = isLoading;
            // Without a resolver, DynamicTypeResolver picks the runtime type of a non-null value
            // over the declared type.
            _typeResolver = typeResolver ?? new DynamicTypeResolver();
        }

        public override IEnumerable<IPropertyDescriptor> GetProperties(Type type, object container)
        {
            return GetProperties(type, false)
                .Where(property =>
                {
                    // Drops write-only properties and indexers, since an indexer's getter takes
                    // parameters.
                    if (!property.CanRead || property.GetGetMethod(true).GetParameters().Length != 0)
                        return false;
                    if (property.GetCustomAttribute<YamlIgnoreAttribute>() != null)
                        return false;
                    if (!_isLoading)
                    {
                        // DoNotSave properties are still read from YAML but are never written
                        // back.
                        if (property.GetCustomAttribute<YamlCustomAttribute>()?.DoNotSave == true)
                            return false;
                    }
                    return true;
                })
                .Select(p => new ReflectionPropertyDescriptor(p, type, _typeResolver));

            // For an interface, the properties of its base interfaces are gathered too, because
            // they are not members of the interface type itself.
            IEnumerable<PropertyInfo> GetProperties(Type a, bool includeNonPublic)
            {
                var predicate = includeNonPublic ? (Func<PropertyInfo, bool>)IsInstance : IsInstancePublic;

                return a.GetTypeInfo().IsInterface
                    ? new[] { a }.Concat(a.GetInterfaces()).SelectMany(i => i.GetRuntimeProperties().Where(predicate))
                    : a.GetRuntimeProperties().Where(predicate);
            }

            // A write-only property has no getter, so its setter decides whether it is static and
            // public.
            bool IsInstance(PropertyInfo property) => !(property.GetMethod ?? property.SetMethod)!.IsStatic;

            bool IsInstancePublic(PropertyInfo property) => IsInstance(property) && (property.GetMethod ?? property.SetMethod)!.IsPublic;
        }
        
        public class YamlDefaultInstanceValueAttribute : Attribute
        {
            private IObjectDescriptor _defaultValue;

            public YamlDefaultInstanceValueAttribute(IObjectDescriptor defaultValue)
            {
                _defaultValue = defaultValue;
            }

            public IObjectDescriptor DefaultValue 
            {
                get { return _defaultValue; }
            }
        }

        private sealed class ReflectionPropertyDescriptor : IPropertyDescriptor
        {
            /// <summary>
            /// All descriptors share one default container instance per type; under contention
            /// GetOrAdd may run the factory twice but keeps a single result.
            /// </summary>
            private static readonly ConcurrentDictionary<Type, object> Instances = new();
            private static readonly ConcurrentDictionary<Type, bool> TypesHaveNullContext = new ConcurrentDictionary<Type, bool>();
            private readonly PropertyInfo _propertyInfo;
            private readonly Type _containerType;
            private readonly ITypeResolver _typeResolver;
            /// <summary>
            /// Filled on the first request for the default attribute and reused afterwards.
            /// </summary>
            private IObjectDescriptor? _defaultValue;

            public ReflectionPropertyDescriptor(PropertyInfo propertyInfo, Type containerType, ITypeResolver typeResolver)
            {
                _propertyInfo = propertyInfo;
                _containerType = containerType;
                _typeResolver = typeResolver;

                ConverterType = _propertyInfo.GetCustomAttribute<YamlConverterAttribute>()?.ConverterType;
            }

            private object ContainerDefaultInst =>
                Instances.GetOrAdd(_containerType, 
                    t => Activator.CreateInstance(t) ?? throw new InvalidOperationException($"Unable to create {t.FullName}"));

            public string Name => _propertyInfo.Name;
            /// <summary>
            /// The C# required modifier puts RequiredMemberAttribute on the member, and that
            /// attribute is what sets Required.
            /// </summary>
            public bool Required => _propertyInfo.GetCustomAttributes<RequiredMemberAttribute>().Any();
            public Type Type => _propertyInfo.PropertyType;
            public Type? TypeOverride { get; set; }
            public Type? ConverterType { get; set; }
            public bool AllowNulls => AcceptsNull(_propertyInfo);
            public int Order { get; set; }
            public bool CanWrite => _propertyInfo.CanWrite;
            public YamlDotNet.Core.ScalarStyle ScalarStyle { get; set; }

            public void Write(object target, object? value)
            {
                _propertyInfo.SetValue(target, value);
            }

            public T? GetCustomAttribute<T>() where T : Attribute
            {
                if(typeof(T) == typeof(YamlDefaultInstanceValueAttribute))
                {
                    // Builds a new attribute on each call around the cached default. The default
                    // instance is created here, so a container type without a parameterless
                    // constructor fails only when a default is asked for.
                    return (T)(object)new YamlDefaultInstanceValueAttribute((_defaultValue ??= Read(ContainerDefaultInst)));
                }
                else
                {
                    return (T?)Attribute.GetCustomAttribute(_propertyInfo, typeof(T), inherit: true);
                }    
            }

            public IObjectDescriptor Read(object target)
            {
                var propertyValue = _propertyInfo.GetValue(target);

                // An explicit TypeOverride wins; otherwise the resolver decides from the declared
                // type and the current value.
                var type = TypeOverride ?? _typeResolver.Resolve(Type, propertyValue);
                return new ObjectDescriptor(propertyValue, type, Type, ScalarStyle);
            }

            /// <summary>
            /// Allows null unless the declaring type carries NullableContextAttribute; in that case
            /// only a member that carries NullableAttribute allows it. For example, a property in a
            /// type without the context attribute gives true, and one in a type with it but without
            /// NullableAttribute gives false.
            /// </summary>
            private static bool AcceptsNull(MemberInfo member)
            {
                var nullable = true;
                var nullableContext = TypesHaveNullContext.GetOrAdd(member.DeclaringType, t =>
                {
                    return (t.GetCustomAttributes(typeof(NullableContextAttribute), true)?.Length ?? 0) > 0;
                });
                if (nullableContext)
                    nullable = ((member.GetCustomAttributes(typeof(NullableAttribute), true)?.Length ?? 0) > 0);
                
                return nullable;
            }
        }
    }
}
