/*
 * Chart output choice for a report: none, PNG or SVG.
 */
namespace MelneRio.Reporter.DocGen;

public enum ChartType
{
	None,
	Png,
    Svg
}
