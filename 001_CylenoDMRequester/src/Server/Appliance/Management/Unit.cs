/*
 * Copies one WMI object into an INode tree under _Root and exposes that tree as a Unit by
 * delegating every member to the root. Build walks the system properties first and then the
 * ordinary properties, and hands each one to _Process. _Process switches on the pair of runtime
 * value and declared CimType to append a typed scalar, an explicit null, or a typed child
 * container for arrays. CIM DATETIME strings are split into intervals, which become TimeSpan, and
 * timestamps, which become a branch holding Utc and Offset. Reference paths are parsed into Class
 * and Path nodes. The tree is built once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Management;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Interaction.Specific.Management;
using static System.TimeSpan;
using static System.DateTime;

namespace Cyleno.DM.Requester.Server.Appliance.Management
{
    internal class Unit:global::Cyleno.DM.Requester.Unit
    {
        /// <summary>
        /// _Root is the only state the unit has. It is created by the private constructor and
        /// filled by Build, and every override reads from it.
        /// </summary>
        private readonly INode.Container _Root;
 
        /// <summary>
        /// A null source leaves _Root as an empty root node.
        /// </summary>
        private void Build( ManagementBaseObject source )
        {
            // raw controls whether an array property also gets a "raw.<name>" copy of the original
            // array next to the parsed node.
            void _Process(PropertyData property,INode.Container container, bool raw)
            {
                var name = property.Name;
                var array = property.IsArray;
                // Each typed case matches only when the runtime value has the expected CLR type. A
                // value whose type does not fit its CimType, such as an int reported as SInt16,
                // matches nothing and reaches default, so the property is not appended. Null cases
                // come before typed cases so that a missing value still produces a named entry.
                switch(property.Value, property.Type)
                {
                    // A CimType of None becomes an empty container whatever the value is.
                    case (_, CimType.None)              : container.AppendContainer(name); break;
                    // A null array becomes an empty typed container, and a null scalar becomes an
                    // explicit null, so the property name still exists in the tree.
                    case (null, CimType.SInt16):
                        if(array)      container.AppendContainer<short>(name);
                        else           container.AppendValue<short?>(name,null);
                        break;
                    case (short short_scalar, CimType.SInt16):
                        container.AppendValue<short>(name,short_scalar);
                        break;
                    // An array value is expanded only when PropertyData reports IsArray; otherwise
                    // nothing is appended for it.
                    case (short[] short_array, CimType.SInt16):
                        if(array)
                        {
                            var target = container.AppendContainer<short>(name);
                            foreach(var short_value in short_array)
                                target.AppendValue<short>(short_value);
                            if(raw) container.AppendValue($"raw.{name}",short_array);
                        }
                        break;
                    // The pattern of null, scalar and array cases repeats for every numeric
                    // CimType: SInt32 maps to int.
                    case (null, CimType.SInt32):
                        if(array)      container.AppendContainer<int>(name);
                        else           container.AppendValue<int?>(name,null);
                        break;
                    case (int int_scalar, CimType.SInt32):
                        container.AppendValue<int>(name,int_scalar);
                        break;
                    case (int[] int_array, CimType.SInt32):
                        if(array)
                        {
                            var target = container.AppendContainer<int>(name);
                            foreach(var int_value in int_array)
                                target.AppendValue<int>(int_value);
                            if(raw) container.AppendValue($"raw.{name}",int_array);
                        }
                        break;
                    // Real32 maps to float.
                    case (null, CimType.Real32):
                        if(array)      container.AppendContainer<float>(name);
                        else           container.AppendValue<float?>(name,null);
                        break;
                    case (float float_scalar, CimType.Real32):
                        container.AppendValue<float>(name,float_scalar);
                        break;
                    case (float[] float_array, CimType.Real32):
                        if(array)
                        {
                            var target = container.AppendContainer<float>(name);
                            foreach(var float_value in float_array)
                                target.AppendValue<float>(float_value);
                            if(raw) container.AppendValue($"raw.{name}",float_array);
                        }
                        break;
                    // Real64 maps to double.
                    case (null, CimType.Real64):
                        if(array)      container.AppendContainer<double>(name);
                        else           container.AppendValue<double?>(name,null);
                        break;
                    case (double double_scalar, CimType.Real64):
                        container.AppendValue<double>(name,double_scalar);
                        break;
                    case (double[] double_array, CimType.Real64):
                        if(array)
                        {
                            var target = container.AppendContainer<double>(name);
                            foreach(var double_value in double_array)
                                target.AppendValue<double>(double_value);
                            if(raw) container.AppendValue($"raw.{name}",double_array);
                        }
                        break;
                    // A null string scalar is stored as a null string, so the nullable wrapper
                    // used for value types is not needed.
                    case (null, CimType.String):
                        if(array)      container.AppendContainer<string>(name);
                        else           container.AppendValue<string>(name,null);
                        break;
                    case (string string_scalar, CimType.String):
                        container.AppendValue<string>(name,string_scalar);
                        break;
                    // Each string element becomes an unnamed child of the typed container.
                    case (string[] strings, CimType.String):
                        if(array)
                        {
                            var target = container.AppendContainer<string>(name);
                            foreach (var value in strings) target.AppendValue<string>(value);
                            if(raw) container.AppendValue($"raw.{name}",strings);
                        }
                        break;
                    // Boolean maps to bool.
                    case (null, CimType.Boolean):
                        if(array)      container.AppendContainer<bool>(name);
                        else           container.AppendValue<bool?>(name,null);
                        break;
                    case (bool bool_scalar, CimType.Boolean):
                        container.AppendValue<bool>(name,bool_scalar);
                        break;
                    case (bool[] bool_array, CimType.Boolean):
                    {
                        if(array)
                        {
                            var target = container.AppendContainer<bool>(name);
                            foreach(var bool_value in bool_array)
                                target.AppendValue<bool>(bool_value);
                            if(raw) container.AppendValue($"raw.{name}",bool_array);
                        }
                        break;
                    }
                    // SInt8 maps to sbyte.
                    case (null, CimType.SInt8):
                        if(array)      container.AppendContainer<sbyte>(name);
                        else           container.AppendValue<sbyte?>(name,null);
                        break;
                    case (sbyte sbyte_scalar, CimType.SInt8):
                        container.AppendValue<sbyte>(name,sbyte_scalar);
                        break;
                    case (sbyte[] sbyte_array, CimType.SInt8):
                        if(array)
                        {
                            var target = container.AppendContainer<sbyte>(name);
                            foreach(var sbyte_value in sbyte_array)
                                target.AppendValue<sbyte>(sbyte_value);
                            if(raw) container.AppendValue($"raw.{name}",sbyte_array);
                        }
                        break;
                    // UInt8 maps to byte.
                    case (null, CimType.UInt8):
                        if(array)      container.AppendContainer<byte>(name);
                        else           container.AppendValue<byte?>(name,null);
                        break;
                    case (byte byte_scalar, CimType.UInt8):
                        container.AppendValue<byte>(name,byte_scalar);
                        break;
                    case (byte[] byte_array, CimType.UInt8):
                        if(array)
                        {
                            var target = container.AppendContainer<byte>(name);
                            foreach(var byte_value in byte_array)
                                target.AppendValue<byte>(byte_value);
                            if(raw) container.AppendValue($"raw.{name}",byte_array);
                        }
                        break;
                    // UInt16 maps to ushort.
                    case (null, CimType.UInt16):
                        if(array)      container.AppendContainer<ushort>(name);
                        else           container.AppendValue<ushort?>(name,null);
                        break;
                    case (ushort ushort_scalar, CimType.UInt16):
                        container.AppendValue<ushort>(name,ushort_scalar);
                        break;
                    case (ushort[] ushort_array, CimType.UInt16):
                        if(array)
                        {
                            var target = container.AppendContainer<ushort>(name);
                            foreach(var ushort_value in ushort_array)
                                target.AppendValue<ushort>(ushort_value);
                            if(raw) container.AppendValue($"raw.{name}",ushort_array);
                        }
                        break;
                    // UInt32 maps to uint.
                    case (null, CimType.UInt32):
                        if(array)      container.AppendContainer<uint>(name);
                        else           container.AppendValue<uint?>(name,null);
                        break;
                    case (uint uint_scalar, CimType.UInt32):
                        container.AppendValue<uint>(name,uint_scalar);
                        break;
                    case (uint[] uint_array, CimType.UInt32):
                        if(array)
                        {
                            var target = container.AppendContainer<uint>(name);
                            foreach(var uint_value in uint_array)
                                target.AppendValue<uint>(uint_value);
                            if(raw) container.AppendValue($"raw.{name}",uint_array);
                        }
                        break;
                    // SInt64 maps to long.
                    case (null, CimType.SInt64):
                        if(array)      container.AppendContainer<long>(name);
                        else           container.AppendValue<long?>(name,null);
                        break;
                    case (long long_scalar, CimType.SInt64):
                        container.AppendValue<long>(name,long_scalar);
                        break;
                    case (long[] long_array, CimType.SInt64):
                        if(array)
                        {
                            var target = container.AppendContainer<long>(name);
                            foreach (var long_value in long_array)
                                target.AppendValue<long>(long_value);
                            if(raw) container.AppendValue($"raw.{name}",long_array);
                        }
                        break;
                    // UInt64 maps to ulong.
                    case (null, CimType.UInt64):
                        if(array)      container.AppendContainer<ulong>(name);
                        else           container.AppendValue<ulong?>(name,null);
                        break;
                    case (ulong ulong_scalar, CimType.UInt64):
                        container.AppendValue<ulong>(name,ulong_scalar);
                        break;
                    case (ulong[] ulong_array, CimType.UInt64):
                        if(array)
                        {
                            var target = container.AppendContainer<ulong>(name);
                            foreach(var ulong_value in ulong_array)
                                target.AppendValue<ulong>(ulong_value);
                            if(raw) container.AppendValue($"raw.{name}",ulong_array);
                        }
                        break;
                    // A null DATETIME is typed as DateTime, even though a present value may later
                    // become a TimeSpan.
                    case (null, CimType.DateTime):
                        if(array)      container.AppendContainer<DateTime>(name);
                        else           container.AppendValue<DateTime?>(name,null);
                        break;
                    #region CimType.DateTime
                    // CIM intervals carry a ':' in place of an offset sign. For example,
                    // 00000001020304.000000:000 becomes a TimeSpan of 1 day, 2 hours, 3 minutes
                    // and 4 seconds. A string with neither ':' nor a sign appends nothing.
                    case (string value, CimType.DateTime):
                    {
                        if( value.Contains(':') ) //CimType.TimeSpan
                        {
                            container.AppendValue<TimeSpan>(name,ManagementDateTimeConverter.ToTimeSpan(value));
                            // For scalar DATETIME values the raw string is appended whatever the
                            // raw flag says.
                            container.AppendValue($"raw.{name}",value);
                        }
                        else if(value.IndexOfAny("+-".ToCharArray()) >= 0) // CimType.DateTime
                        {
                            // Append adds the branch built by _ToDateTimeOffset, so the property
                            // becomes a node with Utc and Offset children rather than a single
                            // value.
                            container.Append(name,_ToDateTimeOffset(value));
                            container.AppendValue($"raw.{name}",value);
                        }
                        break;
                    }
                    // The whole array must agree before a typed container is chosen. All intervals
                    // give TimeSpan, and all timestamps give a DateTime container of branches. If
                    // every element has ':' or a sign, the container is untyped and each element
                    // is sorted one by one. Any element that has neither leaves the property out.
                    case (string[] value, CimType.DateTime):
                    {
                        if (value.All(time => time.Contains(':')) && array) //CimType.TimeSpan[]
                        {
                            var target = container.AppendContainer<TimeSpan>(name);
                            foreach(var time in value)
                                target.AppendValue<TimeSpan>(ManagementDateTimeConverter.ToTimeSpan(time));
                            if(raw) container.AppendValue($"raw.{name}",value);
                        }
                        else if (value.All(time => time.IndexOfAny("+-".ToCharArray()) >= 0) && array) // CimType.DateTime[]
                        {
                            var target = container.AppendContainer<DateTime>(name);
                            foreach (var time in value)
                                target.Append(name, _ToDateTimeOffset(time));
                            if(raw) container.AppendValue($"raw.{name}",value);
                        }
                        else if (value.All(time => time.IndexOfAny(":+-".ToCharArray()) >= 0) && array) // TimeSpan|DateTime|Date
                        {
                            var target = container.AppendContainer(name);
                            // ':' is tested first, and the All check above guarantees that any
                            // other element contains a sign, which _ToDateTimeOffset needs.
                            foreach(var time in value)
                                if(time.Contains(':'))
                                    target.AppendValue<TimeSpan>(ManagementDateTimeConverter.ToTimeSpan(time));
                                else
                                    target.Append(name,_ToDateTimeOffset(time));
                            if(raw) container.AppendValue($"raw.{name}",value);
                        }
                        break;
                    }
                    #endregion
                    // A null reference becomes an empty container for arrays, and an explicit null
                    // object for scalars.
                    case (null, CimType.Reference):
                        if(array)      container.AppendContainer(name);
                        else           container.AppendValue<object>(name,null);
                        break;
                    #region CimType.Reference
                    // A path that parses becomes a container holding the class name and a Path
                    // child with one value per key. A path that fails to parse adds no container,
                    // and only its raw copy is kept when raw is set.
                    case (string value, CimType.Reference):
                    {
                        if( StringExtenstion.TryParseManagementPath( value
                            , out var class_name, out _, out var keys) )
                        {
                            var target = container.AppendContainer(name);
                            target.AppendValue<string>("Class",class_name);
                            var path = target.AppendContainer("Path");
                            foreach(var (element,keyed) in keys) path.AppendValue(element,keyed);
                        }
                        if(raw) container.AppendValue($"raw.{name}",value);
                        break;
                    }
                    // Each path that parses becomes its own unnamed child. Paths that fail are
                    // skipped, so child positions can differ from the source array.
                    case (string[] values, CimType.Reference):
                    {
                        if(array)
                        {
                            var target = container.AppendContainer(name);
                            foreach(var value in values)
                                if(StringExtenstion.TryParseManagementPath(value, out var class_name, out _, out var keys))
                                {
                                    var node = target.AppendContainer();
                                    node.AppendValue<string>("Class",class_name);
                                    var path = node.AppendContainer("Path");
                                    foreach (var (element,keyed) in keys) path.AppendValue(element,keyed);
                                }
                            if(raw) container.AppendValue($"raw.{name}",values);
                        }
                        break;
                    }
                    #endregion
                    // Char16 maps to char.
                    case (null, CimType.Char16):
                        if(array)      container.AppendContainer<char>(name);
                        else           container.AppendValue<char?>(name,null);
                        break;
                    case (char char_scalar, CimType.Char16):
                        container.AppendValue<char>(name,char_scalar);
                        break;
                    case (char[] char_array, CimType.Char16):
                        if(array)
                        {
                            var target = container.AppendContainer<char>(name);
                            foreach(var char_value in char_array)
                                target.AppendValue<char>(char_value);
                            if(raw) container.AppendValue($"raw.{name}",char_array);
                        }
                        break;
                    // A null embedded object still gets an empty named container.
                    case (null, CimType.Object):
                        container.AppendContainer(name);
                        break;
                    // The when array guard keeps a non-array object[] out of this case. The array
                    // case adds one unnamed child per element, so the count of elements is kept.
                    case (object[] elements, CimType.Object) when array:
                        {
                            var container_array = container.AppendContainer(name);
                            foreach (var element in elements) container_array.AppendContainer();
                            if(raw) container.AppendValue($"raw.{name}",elements);                        
                        }
                        break;
                    // Any other object value, including a single embedded object, becomes an empty
                    // named container.
                    case (_, CimType.Object):
                        container.AppendContainer(name);
                        break;
                    // CimType values and runtime types not listed above are not added to the tree.
                    default: break;
                }
                // Expects a CIM timestamp with a sign, such as yyyymmddHHMMSS.mmmmmm+UUU, where
                // UUU is the offset from UTC in minutes.
                INode.Container _ToDateTimeOffset(string value)
                {
                    var container = INode.CreateBranch();
                    // Only the first '-' or '+' is used as the split point. CIM timestamps have no
                    // sign before the offset, so this is where the offset starts.
                    var indexOfUTCOffset = value.IndexOfAny(new[] { '-', '+' });
                    try
                    {
                        // Replacing the real offset with +000 makes the converter read the digits
                        // as UTC. ManagementDateTimeConverter.ToDateTime returns local time, so
                        // ToUniversalTime turns it back into UTC.
                        container.AppendValue("Utc",
                        ManagementDateTimeConverter.ToDateTime(value.Substring(0, indexOfUTCOffset) + "+000")
                                .ToUniversalTime());
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // Ok, lets also fix the issue with timezone min/max 
                        // such as 99999999000000.000000-9999 or 00000101000000.000000+1080
                        container.AppendValue<DateTime>("Utc"
                        , SpecifyKind(value.StartsWith('9') ? DateTime.MaxValue : DateTime.MinValue, DateTimeKind.Utc));
                    }
                    // The sign is kept, so a negative offset such as -300 parses to -300. An
                    // offset of zero is stored as null, not as TimeSpan.Zero.
                    var offset = double.Parse(value[indexOfUTCOffset..]);
                    // An offset suffix of +060 stores 60 minutes. The offset is kept apart from
                    // Utc, so the original wall-clock time can be rebuilt.
                    container.AppendValue("Offset"
                          , offset != 0
                            ? FromMinutes(offset) : default(System.TimeSpan?));
                    return container;
                }
            }
            // Guard for a null source, so the public constructor can accept one without failing.
            if (source == null) return;
            // System properties (the WMI __-prefixed ones such as __CLASS) are added before the
            // ordinary properties. Both calls pass raw as false, so array properties get no raw
            // copy.
            foreach( var property in Enumerate(source.SystemProperties) ) _Process( property, _Root, false );
            foreach(var property in Enumerate(source.Properties)) _Process(property,_Root,false);
        }

        /// <summary>
        /// The root takes the unit's name, which Name and Id expose through the overrides below.
        /// </summary>
        private Unit(string name) { _Root = INode.CreateRoot(name); }
        /// <summary>
        /// The tree is filled completely inside the constructor, so every member below sees a
        /// finished tree.
        /// </summary>
        public Unit(string name, ManagementBaseObject source) : this(name) { Build(source); }

        /// <summary>
        /// The remaining members pass straight through to _Root, so the unit behaves exactly like
        /// its root node.
        /// </summary>
        public override int    Id         => _Root.Id;
        public override string Name       => _Root.Name;
        public override bool Contains(INode.Token id) => _Root.Contains(id);
        public override int Count => _Root.Count;
        public override INode this[INode.Token id] => _Root[id];
        public override object? Get() => _Root.Get();
        public override T Get<T>() => _Root.Get<T>();
        public override bool TryGet<T>([NotNullWhen(true)] out T? value) where T : default => _Root.TryGet(out value);
        public override bool TryGetName(out string? name) => _Root.TryGetName(out name);
        public override bool Is<T>([NotNullWhen(true)] out INode<T>? node) => _Root.Is( out node );
        public override INode<T> As<T>() => _Root.As<T>();
        public override bool TryGetType([NotNullWhen(true)] out System.Type? type) { System.Type? target = null; type = null; return target != null; }
        public override IEnumerator<INode> GetEnumerator() => _Root.GetEnumerator();

        /// <summary>
        /// Adapts the non-generic PropertyDataCollection to IEnumerable&lt;PropertyData&gt;, so
        /// callers get typed elements. Iteration is lazy and walks the collection in its own order.
        /// </summary>
        internal static IEnumerable<PropertyData> Enumerate(PropertyDataCollection properties)
        {
            foreach(PropertyData property in properties) yield return property;
            yield break;
        }
    }
}
