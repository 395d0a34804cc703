/*
 * Wraps a list of DataSetInfoModel entries under the items key; if the JSON has no items key,
 * Items stays null.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class DataSetInfoResponseModel
    {
        [JsonConstructor]
        public DataSetInfoResponseModel()
        {
        }

        public DataSetInfoResponseModel(List<DataSetInfoModel> items)
        {
            Items = items;
        }

        [DataMember(Name = "items")] public List<DataSetInfoModel> Items { get; set; }
    }
}
