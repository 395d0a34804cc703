using System;
using System.Globalization;
using Cyleno.Reporter.DataFormatting.Formatters;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// How the reports of a request (one lifetime scope) format their values: numbers, dates and times in the
    /// culture of the thread that builds them (the request's culture in the web API), times relative to the
    /// service's time zone.
    /// </summary>
    public class ReportsFormattingService : IReportsFormattingService
    {
        private readonly CultureInfo _culture = CultureInfo.CurrentCulture;

        public IFormatterFactory GetFormatterFactory() => new FormatterFactory(_culture);

        /// <summary>The service's offset from UTC now, in minutes.</summary>
        public int GetTimezoneOffset() => (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalMinutes;

        public bool Is24TimeFormat() => !_culture.DateTimeFormat.ShortTimePattern.Contains('t');

        public DateTimeFormatInfo GetDateFormatInfo() => _culture.DateTimeFormat;
    }
}
