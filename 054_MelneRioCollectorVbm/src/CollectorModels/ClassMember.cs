/*
 * Describes one property found by reflection. The constructor reads the property's type, name and
 * RecordKeyAttribute, and keeps its getter. It sorts the type into a member type and a meta tag.
 * CreateField then ties that getter to one object. The result is a Field, or an ArrayField for
 * enumerable types, which reads the property again each time its value is asked for.
 */
using System.Reflection;
using MelneRio.Collector.Vbm.Util;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public class ClassMember : IMember
    {
        public string Name { get; }
        public EMemberType Type { get; }

        public System.Type PropertyType { get; }

        public bool IsArray { get; }

        public EMeta Meta { get; }

        public ESource Source => ESource.Undefined;

        public string Param => null;

        public bool isKey { get; }

        private System.Reflection.MethodInfo GetMethod { get; }
        public ClassMember(System.Reflection.PropertyInfo property)
        {
            var type = property.PropertyType;
            PropertyType = type;
            Name = property.Name;
            Type = GetEMemberType(type);
            // String implements IEnumerable<char>, so it is left out here; without this check,
            // string properties would become arrays. A List<int> property, by contrast, counts as
            // an array.
            IsArray = type != typeof(string) && FindGenericEnumerable(type) is not null;
            isKey = property.GetCustomAttribute(typeof(RecordKeyAttribute)) != null;
            Meta = GetMeta(type);
            GetMethod = property.GetMethod;
        }

        public Field CreateField(object obj)
        {
            // The getter runs only when the field's value is read, not here, so the field always
            // shows obj's current value.
            return IsArray
                   ? new ArrayField(Name, () => (System.Collections.IEnumerable)GetMethod.Invoke(obj, []))
                   : new Field(Name, () => GetMethod.Invoke(obj, []));
        }

        private static System.Type FindGenericEnumerable(System.Type type)
        {
            // Returns the first generic IEnumerable<T> the type implements, or null when there is
            // none.
            return type.GetInterfaces().FirstOrDefault(t =>
                                                           t.IsGenericType &&
                                                           t.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>));
        }

        private static EMemberType GetEMemberType(System.Type type)
        {
            // The loop unwraps element types until it reaches a known scalar. For List<int> the
            // first pass finds IEnumerable<int> and switches to int, and the second pass returns
            // Int. An array property therefore reports its element type, and List<List<string>>
            // ends as String.
            while (true)
            {
                if (type == typeof(string))
                    return EMemberType.String;
                if (type == typeof(System.Guid))
                    return EMemberType.String;
                if (type == typeof(System.DateTime))
                    return EMemberType.String;
                if (type.IsEnum)
                    return EMemberType.String;
                if (type == typeof(bool))
                    return EMemberType.Boolean;
                if (type == typeof(byte))
                    return EMemberType.Byte;
                if (type == typeof(int))
                    return EMemberType.Int;
                if (type == typeof(uint))
                    return EMemberType.UInt;
                if (type == typeof(long))
                    return EMemberType.Long;
                if (type == typeof(double))
                    return EMemberType.Double;
                if (typeof(IObject).IsAssignableFrom(type))
                    return EMemberType.IUnknown;

                var enumarableType = FindGenericEnumerable(type);
                if (enumarableType is null)
                    break;

                type = enumarableType.GetGenericArguments()[0];
            }

            // A type that is not a known scalar, not an IObject and not enumerable ends here with
            // the value -1 cast to EMemberType.
            return (EMemberType)(-1);
        }

        /// <summary>
        /// Uses the declared type without unwrapping elements, so a List&lt;DateTime&gt; property
        /// gets None, while GetEMemberType reports it as String.
        /// </summary>
        private static EMeta GetMeta(System.Type type)
        {
            if (type == typeof(System.Guid))
                return EMeta.None;
            if (type == typeof(System.DateTime))
                return EMeta.DateTime;
            if (type.IsEnum)
                return EMeta.Enum;
            return EMeta.None;
        }
    }
}
