/*
 * Declares a disposable cache that returns a stored procedure's parameter info keyed by name, for
 * a source name, plus cache invalidation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.DataSources;

namespace Cyleno.Reporter.Shared.Interfaces;

/// <summary>
/// Caches stored procedure information.
/// </summary>
public interface IStoredProcedureMetaCache : IDisposable
{
    Task<IDictionary<string, ProcedureParameterInfo>> GetProcedureInfo(string sourceName);

    void InvalidateCache();
}
