/*
 * Declares two disposable verification calls: one checks given content against manifests, and the
 * other returns per-file attempt times and validity.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces;

public interface ISentryService : IDisposable
{
    Task Verify(List<string> manifests, string content, string fileName);

    Task<List<(string filePath, DateTimeOffset attempt, bool valid)>> Verify(List<string> filesToVerify);
}
