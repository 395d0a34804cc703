/*
 * Exposes a parameter-type data source keyed by a byte id and a sourceId. One call lists its
 * parameters; the other returns its data as an untyped object for the given values, user and
 * query.
 */
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.SortAndFind.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IDataSourceManager
    {
        Task<IEnumerable<DataSourceParameterInfo>> GetParameterTypeDataSourceParameters(byte id, int sourceId);
        Task<object> GetParameterTypeDataSourceData(byte id, int sourceId, ParameterValueInfo[] parameters, Guid? userExtAppUid, int userId, SortAndFindQuery query);
    }
}
