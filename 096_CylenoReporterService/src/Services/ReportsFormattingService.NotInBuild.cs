using System;
using Cyleno.Reporter;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// IReportsFormattingService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ReportsFormattingService : IReportsFormattingService
    {
        public IFormatterFactory GetFormatterFactory() => throw new NotSupportedException("not part of this build");
        public int GetTimezoneOffset() => throw new NotSupportedException("not part of this build");
        public bool Is24TimeFormat() => throw new NotSupportedException("not part of this build");
        public System.Globalization.DateTimeFormatInfo GetDateFormatInfo() => throw new NotSupportedException("not part of this build");
    }
}
