/*
 * Wraps a reflected field behind the member access interface, so fields and properties are read
 * the same way.
 */
using System.Reflection;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Extensions.NetObjectAdapters;

public record FieldAdapter(FieldInfo FieldInfo) : IAccessibleMember
{
	public string GetName() => FieldInfo.Name;

	public object GetValue(object instance) => FieldInfo.GetValue(instance);
}
