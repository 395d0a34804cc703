using System.Globalization;
using Collector.ExtPlatform.ComModels;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Newtonsoft.Json;

namespace Collector.ExtPlatform.Utils
{
    /// <summary>
    /// Stores a record (DbRecord.RecordData) as JSON with its type name, and reads it back as that record type.
    /// </summary>
    internal class RecordDbConverter : ValueConverter<IEquatableRecord, string>
    {
        private static readonly JsonSerializerSettings JsonSettings = new()
        {
            Culture = CultureInfo.InvariantCulture,
            TypeNameHandling = TypeNameHandling.All
        };

        public static RecordDbConverter Default { get; } = new RecordDbConverter();

        public RecordDbConverter()
            : base(record => JsonConvert.SerializeObject(record, typeof(IEquatableRecord), JsonSettings),
                   json => (IEquatableRecord)JsonConvert.DeserializeObject(json, typeof(IEquatableRecord), JsonSettings))
        {
        }
    }
}
