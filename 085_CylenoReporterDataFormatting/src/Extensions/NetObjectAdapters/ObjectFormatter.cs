/*
 * Turns objects of one type into named strings, one per public member, using formatters looked up
 * by member name. The constructor does the reflection once: it builds one member formatter per
 * member, in reflection order, and records their names. FormatObject then runs those formatters
 * against each instance and pairs every result with its name. Public instance fields are used
 * whenever the type has any, and public instance properties are used otherwise.
 */
using System.Linq;
using System.Reflection;
using Cyleno.Reporter.DataFormatting.Enums;
using Cyleno.Reporter.DataFormatting.Formatters;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Extensions.NetObjectAdapters;

public class ObjectFormatter
{
	private const BindingFlags FieldsBindingFlags = BindingFlags.Instance | BindingFlags.Public;
	/// <summary>
	/// DeclaredOnly limits the result to properties declared on the type itself, so inherited
	/// properties are left out. The field flags have no DeclaredOnly, so inherited public fields
	/// are kept.
	/// </summary>
	private const BindingFlags PropertiesBindingFlags = BindingFlags.Public |
	                                                    BindingFlags.Instance | 
	                                                    BindingFlags.FlattenHierarchy |
	                                                    BindingFlags.DeclaredOnly;

	/// <summary>
	/// Parallel to _formatters: the entry at index i is the name of the member that _formatters[i]
	/// reads.
	/// </summary>
	private readonly string[] _properties;
	private readonly IObjectPropertyFormatter[] _formatters;

	public ObjectFormatter(Type type, IReadOnlyDictionary<string, IValueFormatter> formatters)
	{
		// GetMembers returns null only when it finds no members, so fields win whenever any exist.
		// A type with neither fields nor properties gets no columns.
		_formatters = GetMembers(() => type.GetFields(FieldsBindingFlags), CreateField, formatters) ??
		              GetMembers(() => type.GetProperties(PropertiesBindingFlags), CreateProperty, formatters) ?? 
		              Array.Empty<IObjectPropertyFormatter>();
		_properties = _formatters.Select(p => p.PropertyName).ToArray();
	}

	public IFormattedObject FormatObject(object current)
	{
		var result = new string[_properties.Length];
		for (var i = 0; i < result.Length; i++)
		{
			result[i] = _formatters[i].FormatValueFrom(current);
		}
		// Names are matched ordinally, so a lookup must use the member's exact casing.
		return new FormattedObject(_properties, result, StringComparison.Ordinal);
	}

	private static IObjectPropertyFormatter[]? GetMembers<TMemberInfo>(
		Func<TMemberInfo[]> memberSource,
		Func<TMemberInfo, IAccessibleMember> formatterSource,
		IReadOnlyDictionary<string, IValueFormatter> formatters)
		where TMemberInfo : MemberInfo
	{
		ArgumentNullException.ThrowIfNull(memberSource, nameof(memberSource));
		ArgumentNullException.ThrowIfNull(formatterSource, nameof(formatterSource));
		ArgumentNullException.ThrowIfNull(formatters, nameof(formatters));
		var propertiesOrFields = memberSource();
		// Null, unlike an empty array, tells the constructor to fall through to the next member
		// source.
		if (propertiesOrFields.Length == 0)
		{
			return null;
		}

		var properties = new List<IObjectPropertyFormatter>(propertiesOrFields.Length);
		foreach (var propertyInfo in propertiesOrFields)
		{
			// When the name has no entry, TryGetValue leaves formatter null, and PropertyFormatter
			// then falls back to ToString.
			if (formatters.TryGetValue(propertyInfo.Name, out var formatter))
			{
				// A formatter that reports Composite must be a CompositeFormatter instance, or the
				// cast throws.
				if (formatter.FormatterType == FormatterType.Composite)
				{
					var compound = (CompositeFormatter)formatter;
					// The value member is searched ordinally and only among members of the same
					// kind, so a field key cannot pair with a property value.
					var valuePropertyInfo = propertiesOrFields.FirstOrDefault(m => string.Equals(m.Name, compound.ValuePropertyName))
					                        ?? throw new InvalidOperationException($"Cannot find property \"{compound.ValuePropertyName}\"");
					// The value member is still visited by the loop in its own turn and gets its
					// own column. For example, with fields Unit and Size and a composite formatter
					// on Unit whose value member is Size, the Unit column shows Size formatted by
					// the formatter that Unit's text selects, and Size also appears on its own.
					properties.Add(new PropertyCompositeFormatter(formatterSource(propertyInfo), formatterSource(valuePropertyInfo), compound));
				}
				else
				{
					properties.Add(new PropertyFormatter(formatterSource(propertyInfo), formatter));
				}
			}
			else
			{
				properties.Add(new PropertyFormatter(formatterSource(propertyInfo), formatter));
			}
		}
		return properties.ToArray();
	}

	private static IAccessibleMember CreateField(FieldInfo fieldInfo) => new FieldAdapter(fieldInfo);

	private static IAccessibleMember CreateProperty(PropertyInfo propertyInfo) => new PropertyAdapter(propertyInfo);
}
