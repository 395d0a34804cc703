using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    /// <summary>
    /// A named parameter value; the same shape as the v1_0_rev0 model.
    /// </summary>
    [DataContract]
    public class KeyValueItem
    {
        [JsonConstructor]
        public KeyValueItem()
        {
        }

        public KeyValueItem(string key, string value)
        {
            Key = key;
            Value = value;
        }

        [DataMember(Name = "key")]
        public string Key { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }
    }
}
