/*
 * Scans the loaded assemblies whose full name starts with any given prefix (ordinal, so
 * case-sensitive) for exported concrete classes assignable to T or from T. If no prefixes are
 * given, no assembly matches and the result is empty.
 */
using System;
using System.Linq;
using System.Reflection;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Extensions;

public static class AssemblyExtensions
{
    public static Type[] GetDerivedTypes<T>(params string[] assemblyNamePrefixes)
    {
        var type = typeof (T);

        return AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => assemblyNamePrefixes.Any(p => a.FullName.StartsWith(p, StringComparison.Ordinal)))
            .SelectMany(s => s.GetExportedTypes())
            .Where(p => (type.IsAssignableFrom(p) || p.IsAssignableFrom(type)) && p.IsClass && !p.IsAbstract)
            .ToArray();
    }
}
