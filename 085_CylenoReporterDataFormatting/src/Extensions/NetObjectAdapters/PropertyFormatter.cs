/*
 * Formats one member of an object with an optional value formatter and wraps any formatting
 * failure with the member's name and value.
 */
using Cyleno.Reporter.DataFormatting.Exceptions;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Extensions.NetObjectAdapters;

internal class PropertyFormatter : IObjectPropertyFormatter
{
	private IAccessibleMember _accessibleMember;

	private IValueFormatter _formatter;

	public PropertyFormatter(IAccessibleMember accessibleMember, IValueFormatter formatter)
	{
		_accessibleMember = accessibleMember;
		_formatter = formatter;
	}

	public string PropertyName => _accessibleMember.GetName();

	public string FormatValueFrom(object instance)
	{
		// The member is read outside the try block, so a failure while reading it is not wrapped.
		object propertyValue = _accessibleMember.GetValue(instance);
		try
		{
			// A null formatter comes from a member with no dictionary entry; the raw value's
			// ToString is used then, and a null value becomes an empty string.
			if (_formatter == null)
			{
				return propertyValue?.ToString() ?? string.Empty;
			}
			return _formatter.Format(propertyValue);
		}
		catch (Exception e)
		{
			throw new PropertyFormatterException(PropertyName, propertyValue, e);
		}
	}
}
