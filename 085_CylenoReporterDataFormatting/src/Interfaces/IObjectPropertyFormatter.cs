namespace Cyleno.Reporter.DataFormatting.Interfaces;

/// <summary>
/// Reads one member of an object and formats it.
/// </summary>
public interface IObjectPropertyFormatter
{
	string PropertyName { get; }

	string FormatValueFrom(object instance);
}
