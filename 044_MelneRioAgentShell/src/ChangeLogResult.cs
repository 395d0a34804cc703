/*
 * Holds one version's change-log entry, filled by Json.NET from the "version" and "change_log"
 * fields.
 */
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace MelneRio.Agent.Shell
{
    [ComVisible(true)]
    [Guid("3DE989AF-2F25-4FC6-B632-BE1E94FFD828")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ChangeLogResult : IChangeLogResult
    {
        /// <summary>
        /// Json.NET can set private setters that carry JsonProperty, so these values are read-only
        /// to callers but still filled during deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "version")] 
        public string Version { get; private set; }

        [JsonProperty(PropertyName = "change_log")] 
        public string ChangeLog { get; private set; }
    }
}
