using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Converters
{
    /// <summary>
    /// IBusinessViewValueConverter in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class BusinessViewValueConverter : IBusinessViewValueConverter
    {
        public Task<string[]> ConvertJsonToStringArrayIds(string value) => throw new NotSupportedException("not part of this build");
        public Task<string> ConvertStringArrayToJson(IEnumerable<string> values) => throw new NotSupportedException("not part of this build");
        public Task<string> UpdateBusinessViewParameter(string businessViewJson, bool recycleBvCacheEntities = false) => throw new NotSupportedException("not part of this build");
        public Task<string> ConvertMonitorLinkParameter(string value) => throw new NotSupportedException("not part of this build");
        public Task<bool> UncategorizedObjectsIsEnabled() => throw new NotSupportedException("not part of this build");
    }
}
