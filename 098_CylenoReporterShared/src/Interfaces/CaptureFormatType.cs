/*
 * Image format passed to IChartCaptureService.CaptureChart. None is 0 and the default, Png is 1
 * and Svg is 2.
 */
namespace Cyleno.Reporter.Shared.Interfaces
{
    public enum CaptureFormatType
    {
        None = 0,
        Png = 1,
        Svg = 2
    }
}
