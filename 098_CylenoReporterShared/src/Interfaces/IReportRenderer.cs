/*
 * Declares a disposable renderer that synchronously turns a report into bytes in the chosen
 * format, with optional cancellation.
 */
using System;
using System.Threading;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Interfaces;
public interface IReportRenderer : IDisposable
{
    byte[] Render(ReportRenderFormats format, CancellationToken cancel = default);
}
