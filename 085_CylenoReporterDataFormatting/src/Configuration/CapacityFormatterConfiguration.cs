/*
 * Extends the number formatter settings with a unit of capacity and a midpoint rounding mode for
 * capacity values.
 */
using System;
using Cyleno.Reporter.DataFormatting.Enums;
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.DataFormatting.Configuration;

public class CapacityFormatterConfiguration : NumberFormatterConfiguration
{
	public CapacityUnits CapacityUnits { get; set; }

	public MidpointRounding Rounding { get; set; }
}
