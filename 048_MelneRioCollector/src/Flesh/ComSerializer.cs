/*
 * Converts values handed to a COM caller: a TimeSpan becomes its total days (36 hours gives 1.5),
 * a DateTimeOffset becomes its DateTime, and anything else passes through unchanged.
 */
using System;

namespace MelneRio.Collector.Flesh;

internal static class ComSerializer
{
    public static object
        Serialize(object obj)
    {
        if(obj is TimeSpan span)
        {
            obj = span.TotalDays;
        }
        else if(obj is DateTimeOffset dateTimeOffset)
        {
            obj = dateTimeOffset.DateTime;
        }

        return obj;
    }
}
