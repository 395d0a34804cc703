/*
 * Holds the outcome of a field method call: a success flag and the argument list, which
 * enumeration yields in list order.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace MelneRio.Collector.Vcf.Proxy.Items;

[ClassInterface(ClassInterfaceType.None)]
public sealed class FieldMethodResult : IFieldMethodResult
{
    public List<IFieldMethodArgument> Arguments { get; }

    public bool IsSucceeded { get; }

    public FieldMethodResult(List<IFieldMethodArgument> arguments, bool isSucceeded)
    {
        Arguments = arguments;
        IsSucceeded = isSucceeded;
    }

    public IEnumerator GetEnumerator()
    {
        return Arguments.GetEnumerator();
    }

    /// <summary>
    /// Writes the success flag and one tab-indented line per argument, printing &lt;NULL&gt; for a
    /// null value.
    /// </summary>
    public override string ToString()
    {
        var args = string.Join("\n", Arguments.Select(x => $"\tName={x.Name}; IsIn={x.IsIn}; IsOut={x.IsOut}; IsArray={x.IsArray}; Type={x.Type}; Meta={x.Meta}; Value={x.Value ?? "<NULL>"}"));
        return $"nameof(FieldMethodResultDto)\nIsSucceeded={IsSucceeded}\nArguments\n{args}";
    }
}
