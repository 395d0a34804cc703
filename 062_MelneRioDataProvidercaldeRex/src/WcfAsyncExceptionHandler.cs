/*
 * Installs a WCF handler for exceptions on its asynchronous threads that reports every one as
 * handled, so they are dropped.
 */
using System;
using System.Runtime;

namespace MelneRio.DataProvider.caldeRex;

public static class WcfAsyncExceptionHandler
{
    private class WcfExceptionHandler : Fx.ExceptionHandler
    {
        public override bool HandleException(Exception exception)
        {
            return true;
        }
    }

    private static readonly object Lock = new object();

    public static void Init()
    {
        lock (Lock)
        {
            // Leaves any handler already installed in place.
            if (Fx.AsynchronousThreadExceptionHandler == null)
            {
                Fx.AsynchronousThreadExceptionHandler = new WcfExceptionHandler();
            }
        }
    }
}
