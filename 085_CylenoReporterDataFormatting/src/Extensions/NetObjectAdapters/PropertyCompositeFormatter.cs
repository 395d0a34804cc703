/*
 * Formats one member's value with a formatter chosen at run time by another member. The composite
 * formatter first turns the key member's value into text, that text selects a formatter, and the
 * selected formatter formats the value member. The result appears under the key member's name.
 */
using System;
using Cyleno.Reporter.DataFormatting.Exceptions;
using Cyleno.Reporter.DataFormatting.Formatters;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Extensions.NetObjectAdapters;

internal class PropertyCompositeFormatter : IObjectPropertyFormatter
{
	private IAccessibleMember _keyProperty;

	private IAccessibleMember _valueProperty;

	private CompositeFormatter _formatter;

	public PropertyCompositeFormatter(IAccessibleMember keyProperty, IAccessibleMember valueProperty, CompositeFormatter formatter)
	{
		_keyProperty = keyProperty;
		_valueProperty = valueProperty;
		_formatter = formatter;
	}

	public string PropertyName => _keyProperty.GetName();

	public string FormatValueFrom(object instance)
	{
		// Both members are read before the try block, so a failure while reading a member escapes
		// unwrapped, and only formatting failures are wrapped.
		var keyValue = _keyProperty.GetValue(instance);
		var value = _valueProperty.GetValue(instance);
		try
		{
			string selectFormatterKey = _formatter.Format(keyValue);
			var selectedFormatter = _formatter.GetFormatter(selectFormatterKey);
			return selectedFormatter.Format(value);
		}
		catch (Exception e)
		{
			// The exception gives the key member's name but the value member's value.
			throw new PropertyFormatterException(PropertyName, value, e);
		}
	}
}
