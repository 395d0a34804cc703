using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Interfaces;
using Newtonsoft.Json;

namespace Cyleno.Reporter.Service.Utilities.Converters
{
    /// <summary>
    /// The values of business-view parameters: lists of object ids as JSON arrays, and a selection of business-view
    /// objects resolved by the report data provider. The Monitor's link parameters and the uncategorized-objects
    /// option are not read by anything in this build (those members throw NotSupportedException).
    /// </summary>
    public class BusinessViewValueConverter : IBusinessViewValueConverter
    {
        private readonly IReportDataProvider _dataProvider;

        public BusinessViewValueConverter(IReportDataProvider dataProvider)
        {
            _dataProvider = dataProvider;
        }

        /// <summary>The ids of a JSON array (of strings or numbers); an empty value gives none.</summary>
        public Task<string[]> ConvertJsonToStringArrayIds(string value)
            => Task.FromResult(string.IsNullOrWhiteSpace(value)
                ? []
                : JsonConvert.DeserializeObject<object[]>(value)!.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray());

        public Task<string> ConvertStringArrayToJson(IEnumerable<string> values) => Task.FromResult(JsonConvert.SerializeObject((values ?? []).ToArray()));

        public Task<string> UpdateBusinessViewParameter(string businessViewJson, bool recycleBvCacheEntities = false)
            => _dataProvider.UpdateBusinessViewParameter(businessViewJson);

        public Task<string> ConvertMonitorLinkParameter(string value) => throw new NotSupportedException("nothing in this build reads the Monitor's link parameters");

        public Task<bool> UncategorizedObjectsIsEnabled() => throw new NotSupportedException("nothing in this build reads the uncategorized-objects option");
    }
}
