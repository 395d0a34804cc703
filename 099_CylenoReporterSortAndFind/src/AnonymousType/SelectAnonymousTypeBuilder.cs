/*
 * Emits and caches runtime classes whose public fields match an AnonymousTypePropertyInfo tree.
 * Build derives a type name from the given name plus each member's name and shortened type name,
 * recursively. It then looks that name up in a shared cache under a lock, and otherwise defines a
 * new type in one collectible dynamic module. Members that have children get their own generated
 * type first, through a recursive Build, so inner types are cached as well.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;

namespace Cyleno.Reporter.SortAndFind.AnonymousType;

/// <summary>
/// Selectors dynamic type builder.
/// </summary>
internal static class SelectAnonymousTypeBuilder
{
    /// <summary>
    /// Used both as the dynamic assembly name and as the prefix of every generated type name.
    /// </summary>
    private const string TypeSignature = nameof(SelectAnonymousTypeBuilder);

    private static readonly ModuleBuilder ModuleBuilder;

    /// <summary>
    /// Keyed by the full derived type name with ordinal comparison, and only read or written inside
    /// the lock in Build.
    /// </summary>
    private static readonly IDictionary<string, Type> SelectAnonymousTypeCache;

    static SelectAnonymousTypeBuilder()
    {
        SelectAnonymousTypeCache = new Dictionary<string, Type>(StringComparer.Ordinal);
        // RunAndCollect lets the runtime unload the generated types once nothing references them.
        var assemblyBuilder = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName(TypeSignature), AssemblyBuilderAccess.RunAndCollect);
        ModuleBuilder = assemblyBuilder.DefineDynamicModule("MainModule");
    }
    
    public static Type Build(string name, IDictionary<string, AnonymousTypePropertyInfo> properties)
    {
        var typeBuilder = new StringBuilder()
            .Append(TypeSignature).Append('.').Append(name);
        
        // Writing unique type name for anonymous type that may contain collisions in property names
        WriteUniqueTypeName(typeBuilder, properties);
        
        var typeName = typeBuilder.ToString();
        
        // Recursive Build calls from GenerateProperties take this lock again on the same thread.
        // C# locks are reentrant, so this does not deadlock.
        lock (SelectAnonymousTypeCache)
        {
            if (!SelectAnonymousTypeCache.TryGetValue(typeName, out var rtnType))
            {
                var typeToBuild = GetTypeBuilder(typeName);
                GenerateProperties(typeToBuild, properties.Values);

                rtnType = typeToBuild.CreateType();
                if (rtnType == null)
                {
                    throw new InvalidOperationException("Failed to build type \"" + typeName + "\"");
                }

                SelectAnonymousTypeCache.Add(typeName, rtnType);
            }

            return rtnType;
        }
    }

    private static void GenerateProperties(TypeBuilder builder, IEnumerable<AnonymousTypePropertyInfo> properties)
    {
        foreach (var property in properties)
        {
            var propertyType = property.Type;

            if (property.InnerProperties.Count > 0)
            {
                // The inner type's name starts from the member type's simple name, for example
                // "SelectAnonymousTypeBuilder.Customer" followed by its own field signature.
                propertyType = Build(property.Type.Name, property.InnerProperties);
            }

            // Members are emitted as public fields, not properties.
            builder.DefineField(property.Name, propertyType, FieldAttributes.Public);
        }
    }

    private static TypeBuilder GetTypeBuilder(string name)
    {
        const TypeAttributes attributes =
            TypeAttributes.Public |
            TypeAttributes.AutoClass |
            TypeAttributes.BeforeFieldInit;

        return ModuleBuilder.DefineType(name, attributes);
    }

    /// <summary>
    /// Writes unique anonymous type name (that may contain collisions in property names).
    /// </summary>
    private static void WriteUniqueTypeName(StringBuilder sb, IDictionary<string, AnonymousTypePropertyInfo> properties)
    {
        foreach (var property in properties.Values)
        {
            // For Id:int and Customer{Name:string}, this appends "Id#I", then "Customer#" with
            // Customer's full type name, then "(Name#S)".
            sb.Append(property.Name)
                .Append('#')
                .Append(TypeNameShortener.GetShortTypeName(property.Type));

            // Recursive call to handle inner properties, enclosed so nesting stays distinct from siblings
            if (property.InnerProperties.Count > 0)
            {
                sb.Append('(');
                WriteUniqueTypeName(sb, property.InnerProperties);
                sb.Append(')');
            }
        }        
    }
}
