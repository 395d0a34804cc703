/*
 * Wraps one record property. The constructor classifies the property's type into an EMemberType,
 * an array flag and an EMeta, and CreateField later binds the property getter to a given object.
 * For collection types, the kind and meta come from the element type found through IEnumerable<T>.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels;

public class ClassMember : IMember
{
    public string       Name         { get; }
    public EMemberType  Type         { get; }
    public Type         PropertyType { get; }
    public bool         IsArray      { get; }
    public EMeta        Meta         { get; }
    public ESource      Source       => ESource.Direct;
    public string       Param        => null;
    public bool         isKey        { get; }

    private MethodInfo GetMethod { get; }

    public ClassMember(PropertyInfo property)
    {
        var propertyType = property.PropertyType;

        PropertyType = propertyType;
        Name = property.Name;
        Type = GetEMemberType(propertyType);
        // string is excluded because it implements IEnumerable<char> and would otherwise count as
        // an array. For List<DateTime>, IsArray is true and Meta is taken from DateTime, giving
        // EMeta.DateTime.
        IsArray = propertyType != typeof(string) && FindGenericEnumerable(propertyType) != null;
        isKey = property.GetCustomAttribute(typeof(RecordKeyAttribute)) != null;
        Meta = GetMeta(IsArray ? FindGenericEnumerable(propertyType).GetGenericArguments()[0] : propertyType);
        
        GetMethod = property.GetMethod;
    }

    /// <summary>
    /// The getter runs when the field's lambda is invoked, not here, so the field reflects the
    /// object's state at read time. Array properties get an ArrayField whose value is cast to
    /// IEnumerable.
    /// </summary>
    public Field CreateField(object obj)
    {
        if (IsArray)
            return new ArrayField(Name, () => (IEnumerable)GetMethod.Invoke(obj, Array.Empty<object>()), PropertyType);
        
        return new Field(Name, () => GetMethod.Invoke(obj, Array.Empty<object>()), PropertyType);
    }
    
    /// <summary>
    /// Returns the IEnumerable&lt;T&gt; interface, not the element type; callers take the generic
    /// argument themselves. The type itself is looked at first, since an interface is not in its own
    /// GetInterfaces, so a property declared as IEnumerable&lt;T&gt; is found too.
    /// </summary>
    private static Type FindGenericEnumerable(Type type) => type.GetInterfaces().Prepend(type)
                                                                .FirstOrDefault(t => t.IsGenericType &&
                                                                                     (t.GetGenericTypeDefinition() == typeof(IEnumerable<>)));

    /// <summary>
    /// Order matters here. string, Guid, DateTime and enums are matched before the collection
    /// check, and IObject types return Class even if they are enumerable. A collection takes its
    /// element's kind, e.g. int[] gives Int, and anything unmatched is Unknown.
    /// </summary>
    private static EMemberType GetEMemberType(Type type)
    {
        if (type == typeof(string)) return EMemberType.String;
        if (type == typeof(Guid)) return EMemberType.String;
        if (type == typeof(DateTime)) return EMemberType.String;
        if (type.IsEnum) return EMemberType.String;
        if (type == typeof(bool)) return EMemberType.Boolean;
        if (type == typeof(byte)) return EMemberType.Byte;
        if (type == typeof(int)) return EMemberType.Int;
        if (type == typeof(uint)) return EMemberType.UInt;
        if (type == typeof(long)) return EMemberType.Long;
        if (type == typeof(double)) return EMemberType.Double;
        if (typeof(IObject).IsAssignableFrom(type)) return EMemberType.Class;

        var elementType = FindGenericEnumerable(type);
        if (elementType != null) return GetEMemberType(elementType.GetGenericArguments()[0]);
        
        return EMemberType.Unknown;
    }

    private static EMeta GetMeta(Type type)
    {
        if (type == typeof(Guid)) return EMeta.None;
        if (type == typeof(DateTime)) return EMeta.DateTime;
        if (type.IsEnum) return EMeta.Enum;

        return EMeta.None;
    }
}
