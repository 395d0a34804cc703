/*
 * Text helpers for log entries: compact numbers, padded two-part entries, second durations, and a
 * mapping from Microsoft.Extensions.Logging levels to Serilog levels.
 */
using System;
using Microsoft.Extensions.Logging;
using Serilog.Events;

namespace MelneRio.Collector.Foundation.Apus.Local.Log;

public static class LogTools
{
    #region Extensions

    public static string Short( this ulong value )
    {
        // Thresholds are strict, so 1000 prints as "1000" while 1500000 prints as "1.5 M"; up to
        // two decimals are kept.
        return value switch
        {
            > 1000000000000UL => $"{value / 1e12:0.##} T",
            > 1000000000UL => $"{value / 1e9:0.##} B",
            > 1000000UL => $"{value / 1e6:0.##} M",
            > 1000UL => $"{value / 1e3:0.##} K",
            _ => $"{value}",
        };
    }


    public static string Entry( this (string left, string right) tuple, int width, char filler )
    {
        // The 2 reserves a space on each side of the filler. E.g. width 20, "abc" and "12": 13
        // dots give "abc ............. 12", exactly 20 characters. When the parts are too long
        // they are joined by one space and exceed the width.
        var middle = width - tuple.left.Length - tuple.right.Length - 2;

        switch ( middle )
        {
            case < 0: return $"{tuple.left} {tuple.right}";
            case 0: return $"{tuple.left}  {tuple.right}";
            default: return $"{tuple.left} {new string( filler, middle )} {tuple.right}";
        }
    }


    public static string Sec( this TimeSpan span ) => $"{Convert.ToUInt64( Math.Truncate( span.TotalSeconds ) )}.{span.Milliseconds:000} sec";

    #endregion


    public static LogEventLevel ConvertLevel( LogLevel level ) =>
        level switch
        {
            LogLevel.Trace => LogEventLevel.Verbose,
            LogLevel.Debug => LogEventLevel.Debug,
            LogLevel.Information => LogEventLevel.Information,
            LogLevel.Warning => LogEventLevel.Warning,
            LogLevel.Error => LogEventLevel.Error,
            LogLevel.Critical => LogEventLevel.Fatal,
            LogLevel.None => LogEventLevel.Verbose,
            _ => LogEventLevel.Debug,
        };
}
