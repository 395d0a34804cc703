using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Facade.Items;

namespace MelneRio.Collector.Flesh.WMI
{
    /// <summary>
    /// A static method of a collection's WMI class (e.g. Win32_Process.Create), called on the class through the
    /// collection's data source: its arguments are the method's in-parameters as WMI declares them; a call gives the
    /// out-parameters (ReturnValue among them) and has succeeded when WMI's ReturnValue is 0, or when it gives none.
    /// </summary>
    internal sealed class StaticMethod : FieldMethodItem
    {
        private readonly Func<DataSource> _Source;
        private readonly string _Class;
        private readonly IMethodArgumentPrototype[] _Arguments;

        public StaticMethod(Func<DataSource> source, string @class, string name, IEnumerable<(string Name, CimType Type, bool IsArray)> parameters)
            : base(name)
        {
            (_Source, _Class) = (source, @class);
            _Arguments = parameters.Select(parameter => (IMethodArgumentPrototype)new MethodArgumentItem
                { IsIn = true, Name = parameter.Name, Type = TypeOf(parameter.Type), IsArray = parameter.IsArray }).ToArray();
        }

        protected override IMethodArgumentPrototype[] Declaration() => _Arguments;

        /// <summary>
        /// The arguments that were set are passed; the others are left to WMI's defaults.
        /// </summary>
        protected override async Task<IFieldMethodResult> Call(IFieldMethodArgument[] arguments, CancellationToken cancellationToken)
        {
            var source = _Source();
            if (!source.IsConnected)
                source.Connect();
            var input = arguments.Where(argument => argument.Value is not null).ToDictionary(argument => argument.Name, argument => argument.Value);
            var output = (IDictionary<string, object>)await source.ExecProcedureAsync((_Class, Name, input), cancellationToken) ?? new Dictionary<string, object>();
            var result = new Result { IsSucceeded = !output.TryGetValue("ReturnValue", out var code) || Convert.ToInt64(code) == 0 };
            result.AddRange(output.Select(parameter => new MethodArgumentItem
            {
                IsOut = true, Name = parameter.Key, Value = parameter.Value, IsArray = parameter.Value is Array,
                Type = TypeOf(parameter.Value is Array array ? array.GetType().GetElementType() : parameter.Value?.GetType()),
            }));
            return result;
        }

        /// <summary>
        /// A member type for each CIM type and for the .NET type that WMI gives its values in (the first row of a type
        /// wins); any other is IUnknown.
        /// </summary>
        private static readonly (CimType Cim, TypeCode Code, EMemberType Type)[] _Types =
        {
            (CimType.Boolean, TypeCode.Boolean, EMemberType.Boolean), (CimType.String, TypeCode.String, EMemberType.String),
            (CimType.Reference, TypeCode.String, EMemberType.String), (CimType.UInt8, TypeCode.Byte, EMemberType.Byte),
            (CimType.SInt8, TypeCode.SByte, EMemberType.Int), (CimType.SInt16, TypeCode.Int16, EMemberType.Int),
            (CimType.UInt16, TypeCode.UInt16, EMemberType.Int), (CimType.SInt32, TypeCode.Int32, EMemberType.Int),
            (CimType.Char16, TypeCode.Char, EMemberType.Int), (CimType.UInt32, TypeCode.UInt32, EMemberType.UInt),
            (CimType.SInt64, TypeCode.Int64, EMemberType.Long), (CimType.UInt64, TypeCode.UInt64, EMemberType.Long),
            (CimType.Real32, TypeCode.Single, EMemberType.Double), (CimType.Real64, TypeCode.Double, EMemberType.Double),
            (CimType.DateTime, TypeCode.DateTime, EMemberType.DateTime),
        };

        private static EMemberType TypeOf(CimType type) =>
            _Types.Where(known => known.Cim == type).Select(known => known.Type).DefaultIfEmpty(EMemberType.IUnknown).First();

        private static EMemberType TypeOf(Type type) =>
            _Types.Where(known => known.Code == Type.GetTypeCode(type)).Select(known => known.Type).DefaultIfEmpty(EMemberType.IUnknown).First();

        private sealed class Result : List<IFieldMethodArgument>, IFieldMethodResult
        {
            public bool IsSucceeded { get; init; }
        }
    }
}
