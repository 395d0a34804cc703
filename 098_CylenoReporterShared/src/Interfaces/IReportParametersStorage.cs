/*
 * Declares a disposable store of string parameter dictionaries keyed by string; the Try methods
 * report through their bool result whether the out value was found.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Interfaces;

/// <summary>
/// Stores report parameter values.
/// </summary>
public interface IReportParametersStorage: IDisposable
{
    bool TryGetAndRemoveValue(string key, out IDictionary<string, string> value);
    bool TryGetValue(string key, out IDictionary<string, string> value);
    void Set(string key, IDictionary<string, string> value);
    void InvalidateCache();
}
