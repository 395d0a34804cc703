/*
 * Tracks handlers subscribed to the current AppDomain's UnhandledException event so RemoveHandlers
 * can detach them all at once.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Exceptions;

public static class AppDomainUnhandledExceptionManager
{
    private static readonly List<IUnhandledExceptionHandler> Handlers = new();

    public static void SetHandler(IUnhandledExceptionHandler handler)
    {
        // Registering the same handler twice subscribes it twice, and RemoveHandlers then
        // unsubscribes both.
        Handlers.Add(handler);
        AppDomain.CurrentDomain.UnhandledException += handler.UnhandledExceptionEventHandler;
    }

    public static void RemoveHandlers()
    {
        foreach (var handler in Handlers)
        {
            AppDomain.CurrentDomain.UnhandledException -= handler.UnhandledExceptionEventHandler;
        }
        Handlers.Clear();
    }
}
