using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IVmrReportDataProvider in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class VmrReportDataProvider : IVmrReportDataProvider
    {
        public Task<List<ViObjectInfo>> GetViObjectsByIds(ICollection<int> objectIds) => throw new NotSupportedException("not part of this build");
        public Task<TaskSessionInfo[]> GetSessionWithoutLogsByIds(IEnumerable<int> sessionIds) => throw new NotSupportedException("not part of this build");
        public Task<IDictionary<byte, int>> GetObjectTypeCountFromRoot(string objectKey, int sessionId) => throw new NotSupportedException("not part of this build");
        public Task<List<DbObjectInfo>> GetObjectFromRootIdsXml(int chainId, List<string> objectKeys, int sessionId, bool businessViewEnable) => throw new NotSupportedException("not part of this build");
        public Task<TaskSessionInfo?> GetLastSessionInfo() => throw new NotSupportedException("not part of this build");
        public Task<PropertyInfo[]?> GetReportProperties() => throw new NotSupportedException("not part of this build");
        public Task<ChainInfo[]?> GetChainRow() => throw new NotSupportedException("not part of this build");
    }
}
