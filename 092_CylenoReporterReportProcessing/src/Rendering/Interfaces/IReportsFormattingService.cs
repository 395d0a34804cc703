/*
 * Supplies formatting settings: a formatter factory, timezone offset, 24-hour clock flag and date
 * format info.
 */
using Cyleno.Reporter.DataFormatting.Interfaces;

namespace Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;

public interface IReportsFormattingService
{
    IFormatterFactory GetFormatterFactory();

    int GetTimezoneOffset();

    bool Is24TimeFormat();

    System.Globalization.DateTimeFormatInfo GetDateFormatInfo();
}
