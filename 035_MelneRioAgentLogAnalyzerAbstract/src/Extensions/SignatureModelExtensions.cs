/*
 * Derives read-only views of a signature's nodes: its alarms, variable names, a display name and
 * the versions bound to an alarm. Node kinds are picked by interface with OfType, and a null Nodes
 * collection yields an empty list or an empty string.
 */
using System.Collections.Generic;
using System.Linq;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable;
using MelneRio.Agent.LogAnalyzer.Abstractions.Vbr;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Extensions;

public static class SignatureModelExtensions
{
    public static IReadOnlyList<INodeAlarm> Alarms(this ISignatureRoot root)
        => root.Nodes?.OfType<INodeAlarm>().ToList() ?? new List<INodeAlarm>();

    public static IReadOnlyList<SignatureVariableName> Variables(this INodeTextPattern pattern)
        => pattern.Lines?.SelectMany(l => l.Elements)
            .Where(e => e.Type == TextElementTypeEnum.NamedVariable)
            .Select(e => e.VariableName)
            .AsNotNull()
            .ToList() ?? new List<SignatureVariableName>(0);


    /// <summary>
    /// Collects pattern variable names plus each named-variable filter's VariableValue, not its
    /// VariableName. Duplicates are removed by ordinal string equality, and a null signature gives
    /// an empty list.
    /// </summary>
    public static IReadOnlyList<string> Variables(this ISignatureRoot signature)
    {
        if (signature?.Nodes is null)
            return new List<string>(0);

        return signature.Nodes.OfType<INodeTextPattern>()
            .SelectMany(p => p.Variables().Select(v => v.Value))
            .Concat(signature.Nodes.OfType<IFilterByNamedVariable>().Select(f => f.VariableValue).AsNotNull())
            .Distinct()
            .ToList();
    }

    public static string GetName(this ISignatureRoot root)
    {
        const string separator = ", ";

        // Joins alarm names in node order, for example "A, B". With no nodes the result is an
        // empty string.
        return string.Join(separator, root.Nodes?.OfType<INodeAlarm>().Select(a => a.Name) ?? new List<string>());
    }

    public static IReadOnlyList<VbrVersionId> GetVbrVersions(this INodeAlarm alarm, ISignatureRoot root)
    {
        var result = new List<VbrVersionId>();
        // Only the first version filter whose BoundTo contains this alarm's Id counts, and later
        // matching filters are ignored. If none matches, the result is an empty list.
        var node = root.Nodes?.OfType<IFilterByVbrVersion>().FirstOrDefault(n => n.BoundTo is not null && n.BoundTo.Contains(alarm.Id));

        if (node?.IncludeAnyVbrVersion is not null)
            result.AddRange(node.IncludeAnyVbrVersion);

        return result.Distinct().ToList();
    }
}
