/*
 * Builds LINQ expression trees that read a dotted member path such as "Customer.Name" from a
 * query's element type, and offers reflection helpers for finding the constructed IEnumerable<T>
 * or IQueryable<T> a type implements. GetPropertyExpression picks the builder from the kind of
 * query source reported by QuerySourceInfo: in-memory queries get null-guarded access,
 * provider-backed queries get plain member access. Every builder resolves each path segment with
 * GetPropertyOrField, then uses GetMemberType to get the type the next segment is looked up on.
 */
using System.Collections;
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Exceptions;
using Cyleno.Reporter.SortAndFind.TypeInfos;
using Cyleno.Reporter.SortAndFind.TypeInfos.Enums;

namespace Cyleno.Reporter.SortAndFind.ExpressionBuilders;

public static class ExpressionBuilderUtilities
{
    /// <summary>
    /// Accepts names that begin with ASCII letters, followed by letters, digits, underscores or
    /// dots. "Customer.Name" and "a_1" match, while "1a", "_x" and the empty string do not.
    /// </summary>
    private static readonly Regex PropertyValidator = new(
        "^[a-zA-Z]+[a-zA-Z0-9_\\.]*$",
        RegexOptions.Compiled);

    #region [ Internal Methods ]

    internal static bool ValidateProperty(string property) => PropertyValidator.IsMatch(property);

    #endregion

    /// <summary>
    /// Compares names exactly and case-sensitively over the public methods GetMethods returns,
    /// which include inherited and static ones. Every overload with that name is yielded, so
    /// callers must pick one.
    /// </summary>
    public static IEnumerable<MethodInfo> GetDeclaredMethods(this Type type, string name) => type
            .GetMethods()
            .Where(m => m.Name == name)
            ;

    /// <summary>
    /// For List&lt;int&gt; this returns IEnumerable&lt;int&gt;. A string returns null, so text is
    /// never treated as a sequence of char.
    /// </summary>
    public static Type? GetEnumerableType(this Type type) => FindGenericType(
        typeof(IEnumerable<>), type);

    public static Type? GetQueryableType(this Type type) => FindGenericType(
        typeof(IQueryable<>), type);

    /// <summary>
    /// Climbs from the type through its base types up to object. At each level it checks the type
    /// itself and, when the generic is an interface, searches each implemented interface
    /// recursively. The first match wins, and null means none was found.
    /// </summary>
    private static Type? FindGenericType(Type generic, Type type)
    {
        if (type == typeof(string))
            return null;

        while (type is not null && type != typeof(object))
        {
            if (type.GetTypeInfo().IsGenericType &&
                type.GetGenericTypeDefinition() == generic)
                return type;

            if (generic.GetTypeInfo().IsInterface)
                foreach (var t in type.GetInterfaces())
                {
                    var found = FindGenericType(generic, t);
                    if (found is not null)
                        return found;
                }

            // An interface has no base type, so during recursion into an interface the null check
            // ends the loop after one pass.
            type = type.GetTypeInfo().BaseType!;
        }

        return null;
    }

    /// <summary>
    /// Empty segments are dropped, so "Order..Total" and "Order.Total." both become
    /// ["Order","Total"]. Any source kind other than the two handled ones throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static Expression GetPropertyExpression(IQueryable source, ParameterExpression parameterExpression, string propertyChain)
    {
        var properties = propertyChain.Split('.', StringSplitOptions.RemoveEmptyEntries);
        var accessType = source.ElementType;
        var parameter = parameterExpression;

        return QuerySourceInfo.GetQuerySourceType(source) switch
               {
                   QuerySourceType.EnumerableQuery => EnumerablePropertyExpression(accessType, parameter, properties),
                   QuerySourceType.QueryableQuery  => EntityPropertyExpression(accessType, parameter, properties),
                   _                               => throw new ArgumentOutOfRangeException(nameof(source.Provider), source.Provider, "Unsupported query provider.")
               };
    }

    /// <summary>
    /// Chains member accesses with no null checks. For Order with ["Customer","Name"] it builds
    /// x.Customer.Name, and an empty array returns accessExpression unchanged.
    /// </summary>
    public static Expression EntityPropertyExpression(Type accessType, Expression accessExpression, string[] properties)
    {
        var member = accessType;
        var expression = accessExpression;

        foreach (var propName in properties)
        {
            var propInfo = GetPropertyOrField(member, propName);

            if (propInfo is null)
            {
                throw new SortAndFindParseException($"Property \"{propName}\" not found in type \"{member.Name}\"");
            }

            expression = Expression.MakeMemberAccess(expression, propInfo);
            member = GetMemberType(propInfo);
        }

        return expression;
    }

    /// <summary>
    /// Builds the same chain as EntityPropertyExpression, but guards a segment with a null test
    /// when the previous member's type is nullable according to TypeHelper.IsNullableType. The flag
    /// starts false, so the first access on the parameter is never guarded.
    /// </summary>
    public static Expression EnumerablePropertyExpression(Type accessType, Expression accessExpression, string[] properties)
    {
        // Null-propagating access: yields the default of the member's type when the receiver is null, so
        // in-memory data with null links does not throw during evaluation.
        Expression ElvisOperator(Expression expression, MemberInfo property)
        {
            // Expression.Condition needs both branches to have the same type, so the default is
            // taken from the member's own type.
            return Expression.Condition(
                test: Expression.NotEqual(expression, Expression.Constant(null, expression.Type)),
                ifTrue: Expression.MakeMemberAccess(expression, property),
                ifFalse: Expression.Default(GetMemberType(property)));
        }
        
        var member = accessType;
        var expression = accessExpression;
        var nullable = false;

        foreach (var propName in properties)
        {
            var propInfo = GetPropertyOrField(member, propName);

            if (propInfo is null)
            {
                throw new SortAndFindParseException($"Property \"{propName}\" not found in type \"{member.Name}\"");
            }

            expression = nullable ? ElvisOperator(expression, propInfo) : Expression.MakeMemberAccess(expression, propInfo);
            member = GetMemberType(propInfo);
            // The flag is set after building this segment, so it decides whether the next segment
            // gets the guard.
            nullable = TypeHelper.IsNullableType(member);
        }

        return expression;
    }

    /// <summary>
    /// Lazily yields each prefix of the path: "Customer.Address.City" gives p.Customer, then
    /// p.Customer.Address, then p.Customer.Address.City. Lookup errors surface only when
    /// enumeration reaches the bad segment. Empty segments are kept here, so "a..b" looks up an
    /// empty name and throws.
    /// </summary>
    public static IEnumerable<Expression> GetPropertiesAccessChain(
        ParameterExpression parameter,
        string propertyName,
        Type objectType)
    {
        var propertyAccessorsChain = propertyName.Split(".");
        var member = GetPropertyOrField(objectType, propertyAccessorsChain[0]);

        if (member == null)
        {
            throw new SortAndFindParseException($"Property \"{propertyName}\" not found in type \"{objectType.Name}\"");
        }

        var prevMemberAccessExp = Expression.MakeMemberAccess(parameter, member);

        yield return prevMemberAccessExp;

        for (var accessIndex = 1; accessIndex < propertyAccessorsChain.Length; accessIndex++)
        {
            var prevEntityType = GetMemberType(member);
            member = GetPropertyOrField(prevEntityType, propertyAccessorsChain[accessIndex]);
            if (member == null)
            {
                throw new SortAndFindParseException($"Property \"{propertyAccessorsChain[accessIndex]}\" not found in type \"{prevEntityType.Name}\"");
            }

            prevMemberAccessExp = Expression.MakeMemberAccess(prevMemberAccessExp, member);
            yield return prevMemberAccessExp;
        }
    }

    /// <summary>
    /// Matching ignores case, so "name" resolves Name. The first public instance field or property
    /// with that name is taken. When nothing matches, it throws SortAndFindParseException instead
    /// of returning null.
    /// </summary>
    public static MemberInfo GetPropertyOrField(Type type, string memberName)
    {
        ArgumentNullException.ThrowIfNull(type);

        var member = type.GetMembers(BindingFlags.Public | BindingFlags.Instance)
                         .FirstOrDefault(it => it.Name.Equals(memberName, StringComparison.OrdinalIgnoreCase) &&
                                               it.MemberType is MemberTypes.Field or MemberTypes.Property);

        if (member == null)
        {
            throw new SortAndFindParseException($"Member \"{memberName}\" not found in type \"{type.Name}\"");
        }

        return member;
    }

    /// <summary>
    /// Accepts only fields and properties; any other member kind throws.
    /// </summary>
    public static Type GetMemberType(MemberInfo memberInfo) => memberInfo.MemberType switch
                                                               {
                                                                   MemberTypes.Field    => ((FieldInfo)memberInfo).FieldType,
                                                                   MemberTypes.Property => ((PropertyInfo)memberInfo).PropertyType,
                                                                   _                    => throw new SortAndFindParseException("Invalid member type. Expected types are \"Property\" and \"Field\"")
                                                               };
}
