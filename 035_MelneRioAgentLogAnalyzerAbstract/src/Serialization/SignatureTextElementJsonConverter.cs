/*
 * Serializes text elements so that, in indented output, each one stays on a single line with its
 * Text column aligned. Each element is written unindented into a StringBuilder through a temporary
 * JsonTextWriter, then inserted into the outer writer as a raw value. Reading creates a
 * TextElement and populates it from the reader.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Serialization;

public class SignatureTextElementJsonConverter : JsonConverter<TextElement>
{
    /// <summary>
    /// Target buffer lengths for padding around the Text property, both measured from the start of
    /// the element's JSON.
    /// </summary>
    private const int TextPadding1 = 24;
    private const int TextPadding2 = 100;

    public override TextElement ReadJson(JsonReader reader, Type objectType, TextElement existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        // A JSON null token deserializes to null; an object is populated below.
        if (reader.TokenType == JsonToken.Null)
            return null;

        var contract = (JsonObjectContract) serializer.ContractResolver.ResolveContract(typeof (TextElement));

        var instance = contract.DefaultCreator?.Invoke() ?? throw new JsonException();

        serializer.Populate(reader, instance);

        return (TextElement) instance;
    }

    public override void WriteJson(JsonWriter writer, TextElement value, JsonSerializer serializer)
    {
        WriteITextElement(writer, value, serializer);
    }

    public void WriteITextElement(JsonWriter writer, ITextElement value, JsonSerializer serializer)
    {
        if (value is null)
        {
            writer.WriteNull();
            return;
        }

        var contract = (JsonObjectContract) serializer.ContractResolver.ResolveContract(value.GetType());

        var buffer = new StringBuilder();

        using var tempStringWriter = new StringWriter(buffer);
        using var tempTextWriter = new JsonTextWriter(tempStringWriter) { Formatting = Formatting.None };

        tempTextWriter.WriteStartObject();

        foreach (var property in contract.Properties)
        {
            if (property.PropertyName is null || property.ValueProvider is null)
                continue;

            var getter = property.ValueProvider.GetValue(value);

            if (serializer.NullValueHandling == NullValueHandling.Ignore && getter is null)
                continue;

            var isText = string.Equals(property.PropertyName, nameof (ITextElement.Text), StringComparison.Ordinal);

            // Pads so Text starts near buffer length 24: with 10 characters written so far, 14
            // spaces are added, and past 24 Math.Max still adds one space.
            if (isText && writer.Formatting == Formatting.Indented)
                tempTextWriter.WriteWhitespace(new (' ', Math.Max(1, TextPadding1 - buffer.Length)));

            tempTextWriter.WritePropertyName(property.PropertyName);
            serializer.Serialize(tempTextWriter, getter);

            // After the Text value, pads up to buffer length 100 in the same way, so the
            // properties that follow line up across elements.
            if (isText && writer.Formatting == Formatting.Indented)
                tempTextWriter.WriteWhitespace(new (' ', Math.Max(1, TextPadding2 - buffer.Length)));
        }

        tempTextWriter.WriteEndObject();

        // The prebuilt JSON is inserted unchanged, so the outer writer neither re-indents nor
        // re-escapes its contents.
        writer.WriteRawValue(buffer.ToString());
    }
}
