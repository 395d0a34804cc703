/*
 * Request body that pairs connection parameters with a flag for skipping the database content
 * check; the JSON keys come from the DataMember names.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class ConnectionStringRequest
    {
        [JsonConstructor]
        public ConnectionStringRequest()
        {
        }

        /// <summary>
        /// ConnectionString holds a structured ConnectionParams object, not a string. Because
        /// IgnoreDbContentCheck is a non-nullable bool, it becomes false when the JSON leaves it
        /// out.
        /// </summary>
        public ConnectionStringRequest(ConnectionParams connectionString, bool ignoreDbContentCheck)
        {
            ConnectionString = connectionString;
            IgnoreDbContentCheck = ignoreDbContentCheck;
        }

        /// <summary>
        /// Gets or Sets ConnectionString
        /// </summary>
        [DataMember(Name="connectionString")]
        public ConnectionParams ConnectionString { get; set; }

        /// <summary>
        /// db content verification flag
        /// </summary>
        [DataMember(Name="ignoreDbContentCheck")]
        public bool IgnoreDbContentCheck { get; set; }
    }
}
