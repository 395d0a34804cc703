/*
 * Callback shape that AppDomainUnhandledExceptionManager subscribes to UnhandledException.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Exceptions;

public interface IUnhandledExceptionHandler
{
    void UnhandledExceptionEventHandler(object sender, UnhandledExceptionEventArgs e);
}
