using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cyleno.Retriever.Partitioning
{
    /// <summary>
    /// Writes a cached PSC as {"PscName", "LinkedPscNames", "VCs"} and reads it back, the form in
    /// which the PSC map (VCs_By_PSCs.GetPscByNameJson) is kept in the tags cache table.
    /// </summary>
    class PscCachedInfo_JsonConverter : JsonConverter<PscCachedInfo>
    {
        public override PscCachedInfo? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType != JsonTokenType.StartObject)
            {
                throw new JsonException();
            }

            string? pscName = null;
            string[] linked = Array.Empty<string>();
            string[] vcs = Array.Empty<string>();
            // Each pass reads a property name, then its value.
            while (reader.Read() && reader.TokenType != JsonTokenType.EndObject)
            {
                var property = reader.GetString();
                reader.Read();
                switch (property)
                {
                    // Names are matched case-sensitively against the nameof values Write uses,
                    // whatever the options say about case.
                    case nameof(PscCachedInfo.PscName):
                        pscName = reader.GetString();
                        break;
                    case nameof(PscCachedInfo.LinkedPscNames):
                        // A null array keeps the empty default.
                        linked = JsonSerializer.Deserialize<string[]>(ref reader, options) ?? linked;
                        break;
                    case nameof(PscCachedInfo.VCs):
                        vcs = JsonSerializer.Deserialize<string[]>(ref reader, options) ?? vcs;
                        break;
                    default:
                        // Unknown properties are skipped, nested objects and arrays included.
                        reader.Skip();
                        break;
                }
            }

            // The name is required; missing lists are read as empty.
            if (pscName == null)
            {
                throw new JsonException("PSC without a name");
            }

            // Linked names are kept without regard to case, so "A" and "a" count once.
            var info = new PscCachedInfo(pscName, new HashSet<string>(linked, StringComparer.OrdinalIgnoreCase));
            foreach (var vc in vcs)
            {
                info.AddVC(vc);
            }
            return info;
        }

        public override void Write(Utf8JsonWriter writer, PscCachedInfo value, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            // Names are written as nameof values, not through the options' naming policy, so Read
            // finds them.
            writer.WriteString(nameof(PscCachedInfo.PscName), value.PscName);
            writer.WritePropertyName(nameof(PscCachedInfo.LinkedPscNames));
            JsonSerializer.Serialize(writer, value.LinkedPscNames, options);
            writer.WritePropertyName(nameof(PscCachedInfo.VCs));
            JsonSerializer.Serialize(writer, value.VCs, options);
            writer.WriteEndObject();
        }
    }
}
