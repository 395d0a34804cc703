namespace Cyleno.Reporter.DataFormatting.Enums;

/// <summary>
/// The unit a capacity value is given in; each unit is 1024 of the one before. The names are the
/// unit symbols shown after the formatted number.
/// </summary>
public enum CapacityUnits
{
	B,
	KB,
	MB,
	GB,
	TB,
	PB
}
