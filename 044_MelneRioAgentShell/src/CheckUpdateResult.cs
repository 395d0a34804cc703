/*
 * Maps a JSON update-check reply onto COM-visible result objects. The converter lets a property
 * declared as an interface array be deserialized by reading the concrete ChangeLogResult array
 * instead.
 */
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace MelneRio.Agent.Shell
{
    /// <summary>
    /// A converter that resolves interface deserialization errors
    /// </summary>
    public class JsonInterfaceConverter<TReal, TAbstract> : JsonConverter
    {
        /// <summary>
        /// This matches only the exact TAbstract type, not subtypes or other interfaces.
        /// </summary>
        public override bool CanConvert(
            Type objectType)
        {
            return objectType == typeof(TAbstract);
        }

        /// <summary>
        /// Any existing value is ignored, and a new TReal is always deserialized from the reader
        /// and returned in its place.
        /// </summary>
        public override object ReadJson(
            JsonReader reader, 
            Type type,
            object value, 
            JsonSerializer jser)
        {
            return jser.Deserialize<TReal>(reader);
        }

        /// <summary>
        /// Writing needs no mapping: the runtime object is serialized as it stands.
        /// </summary>
        public override void WriteJson(
            JsonWriter writer,
            object value,
            JsonSerializer jser)
        {
            jser.Serialize(writer, value);
        }
    }

    [ComVisible(true)]
    [Guid("2276AA78-0BBC-4DDF-9532-838908AEA486")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CheckUpdateResult : ICheckUpdateResult
    {
        /// <summary>
        /// Returns latest agent update download link
        /// </summary>
        [JsonProperty(PropertyName = "download_link")]
        public string DownloadLink { get; private set; }

        /// <summary>
        /// Returns update change logs
        /// </summary>
        [JsonProperty(PropertyName = "change_logs")]
        [JsonConverter(typeof(JsonInterfaceConverter<ChangeLogResult[], IChangeLogResult[]>))]
        public IChangeLogResult[] ChangeLog { get; private set; }
    }
}
