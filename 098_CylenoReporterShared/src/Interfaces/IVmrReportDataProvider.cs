/*
 * Declares VMR data lookups for objects, sessions, object type counts, report properties and
 * chains.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;

namespace Cyleno.Reporter.Shared.Interfaces;

public interface IVmrReportDataProvider
{
    Task<List<ViObjectInfo>> GetViObjectsByIds(ICollection<int> objectIds);
    Task<TaskSessionInfo[]> GetSessionWithoutLogsByIds(IEnumerable<int> sessionIds);
    /// <summary>
    /// The map goes from a byte-sized key to an int count for the given root object and session.
    /// </summary>
    Task<IDictionary<byte, int>> GetObjectTypeCountFromRoot(string objectKey, int sessionId);
    Task<List<DbObjectInfo>> GetObjectFromRootIdsXml(int chainId, List<string> objectKeys, int sessionId, bool businessViewEnable);
    /// <summary>
    /// The result is nullable, so the caller must handle the case where no session info is
    /// returned.
    /// </summary>
    Task<TaskSessionInfo?> GetLastSessionInfo();

    /// <summary>
    /// Both arrays are nullable, so callers must check for null before iterating.
    /// </summary>
    Task<PropertyInfo[]?> GetReportProperties();
    Task<ChainInfo[]?> GetChainRow();
}
