/*
 * Builds a readable method signature from the declaring type's full name, the method name and the
 * short names of its parameter types, expanding generic arguments recursively.
 */
using System;
using System.Linq;
using System.Reflection;

namespace MelneRio.Collector.Vcf.Proxy.Common.Extensions;

public static class MethodInfoExtensions
{
    public static string GetSignature(this MethodInfo method)
    {
        var signature = method.GetParameters().Select(x => GetParameterSignature(x.ParameterType));
        return $"{method.DeclaringType!.FullName}.{method.Name}({string.Join(", ", signature)})";
    }
    
    /// <summary>
    /// Generic names keep their arity suffix, so Dictionary&lt;string, List&lt;int&gt;&gt; becomes
    /// Dictionary`2&lt;String, List`1&lt;Int32&gt;&gt;.
    /// </summary>
    private static string GetParameterSignature(Type parameterType) =>
        parameterType.IsGenericType
            ? parameterType.Name + "<" + string.Join(", ", parameterType.GetGenericArguments().Select(GetParameterSignature)) + ">"
            : parameterType.Name ?? string.Empty;
}
