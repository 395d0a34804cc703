namespace Evteto.Calderex.Vim {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Serialization;
    
    
    /// Known types of VimPortType and VsanhealthPortType: every urn:vim25/urn:vsan data type of this
    /// assembly and its array. Values typed xsd:anyType (DynamicProperty.val, PropertyChange.val,
    /// KeyAnyValue.value...) and derived types come back with xsi:type, e.g. "HostSystemRuntimeInfo" or
    /// "ArrayOfManagedObjectReference"; the XmlSerializer maps them to these types (an array T[] is
    /// named "ArrayOfT" in T's namespace) only when they are known to the operations.
    public static class VimKnownTypes {
        
        private static Type[] knownTypes;
        
        /// ArrayOfString, ArrayOfInt, ArrayOfLong, ArrayOfShort, ArrayOfByte, ArrayOfBoolean, ArrayOfDateTime, ArrayOfAnyType.
        private static readonly Type[] PrimitiveArrays = new[] { typeof(string[]), typeof(int[]), typeof(long[]), typeof(short[]), typeof(sbyte[]), typeof(bool[]), typeof(DateTime[]), typeof(object[]) };
        
        public static IEnumerable<Type> GetKnownTypes(ICustomAttributeProvider provider) {
            if ((knownTypes == null)) {
                knownTypes = typeof(VimKnownTypes).Assembly.GetTypes()
                    .Where(t => t.IsPublic && !t.IsInterface && !t.IsGenericTypeDefinition)
                    .Where(t => t.GetCustomAttributes(typeof(XmlTypeAttribute), false)
                        .Cast<XmlTypeAttribute>()
                        .Any(a => a.Namespace == "urn:vim25" || a.Namespace == "urn:vsan"))
                    .SelectMany(t => t.IsAbstract || t.IsEnum ? new[] { t } : new[] { t, t.MakeArrayType() })
                    .Concat(PrimitiveArrays)
                    .ToArray();
            }
            return knownTypes;
        }
    }
}
