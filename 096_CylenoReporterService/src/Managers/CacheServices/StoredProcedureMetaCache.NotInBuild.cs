using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers.CacheServices
{
    /// <summary>
    /// IStoredProcedureMetaCache in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class StoredProcedureMetaCache : IStoredProcedureMetaCache
    {
        public Task<IDictionary<string, ProcedureParameterInfo>> GetProcedureInfo(string sourceName) => throw new NotSupportedException("not part of this build");
        public void InvalidateCache() => throw new NotSupportedException("not part of this build");
        public void Dispose()
        {
        }
    }
}
