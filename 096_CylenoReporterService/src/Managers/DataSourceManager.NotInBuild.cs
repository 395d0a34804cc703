using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IDataSourceManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class DataSourceManager : IDataSourceManager
    {
        public Task<IEnumerable<DataSourceParameterInfo>> GetParameterTypeDataSourceParameters(byte id, int sourceId) => throw new NotSupportedException("not part of this build");
        public Task<object> GetParameterTypeDataSourceData(byte id, int sourceId, ParameterValueInfo[] parameters, Guid? userExtAppUid, int userId, SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
    }
}
