/*
 * Strips wrapper exceptions: a TargetInvocationException or a one-item AggregateException becomes
 * its flattened inner exception, a multi-item one is rebuilt from flattened inners, and an empty
 * one is returned unchanged.
 */
using System;
using System.Linq;
using System.Reflection;

namespace MelneRio.Collector.Extensions;

internal static class ExceptionExtensions
{
    public static Exception Flatten(this Exception exception)
    {
        return exception switch
        {
            AggregateException ag => ag.InnerExceptions.Count switch
            {
                0 => exception,
                1 => Flatten(ag.InnerExceptions[0]),
                _ => new AggregateException(ag.InnerExceptions.Select(Flatten))
            },
            TargetInvocationException ti => Flatten(ti.InnerException),
            _ => exception
        };
    }
}
