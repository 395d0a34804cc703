namespace Cyleno.Reporter.DataFormatting.Interfaces;

/// <summary>
/// A field or property read by name.
/// </summary>
public interface IAccessibleMember
{
	string GetName();

	object GetValue(object instance);
}
