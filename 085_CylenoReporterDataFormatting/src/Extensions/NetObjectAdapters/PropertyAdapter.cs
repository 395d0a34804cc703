/*
 * Wraps a reflected property behind the member access interface; reading a value calls the
 * property's getter on the given instance.
 */
using System.Reflection;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Extensions.NetObjectAdapters;

public record PropertyAdapter(PropertyInfo PropertyInfo) : IAccessibleMember
{
	public string GetName() => PropertyInfo.Name;

	public object GetValue(object instance) => PropertyInfo.GetValue(instance);
}
