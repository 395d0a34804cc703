using System;
using System.Collections.Generic;
using MelneRio.Agent.LogAnalyzer.Abstractions.Extensions;
using MelneRio.Agent.LogAnalyzer.Abstractions.Serialization;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable;
using MelneRio.Agent.LogAnalyzer.Abstractions.Vbr;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Xunit;

namespace Agent.Tests;

public class LogAnalyzerAbstractionsTests
{
    /// <summary>
    /// Enums are written as names, so NodeType appears as text, such as "NoSuchNode" below.
    /// </summary>
    private static readonly JsonSerializerSettings Settings = new() { Converters = { new StringEnumConverter() } };

    [Fact]
    public void SignatureJson_RoundTripsNodesByTheirNodeType()
    {
        var alarm = new NodeAlarm { AlarmId = new SignatureAlarmId(Guid.NewGuid()), Name = "Disk full" };
        var pattern = new NodeTextPattern { Name = "p", BoundTo = { alarm.Id } };
        var root = new SignatureRoot { TfsItem = "sig", Nodes = { pattern, alarm, new NodeGroupOr() } };

        var json = JsonConvert.SerializeObject(root, Settings);
        // The Id is written in the "D" GUID form: 32 hex digits in groups of 8-4-4-4-12 joined by
        // hyphens.
        Assert.Contains($"\"Id\":\"{alarm.Id.Value:D}\"", json);

        var back = JsonConvert.DeserializeObject<SignatureRoot>(json, Settings);

        // Node order and each node's concrete type survive the round trip, and BoundTo still holds
        // the alarm's Id.
        Assert.Collection(back.Nodes,
            n => Assert.Equal(alarm.Id, Assert.IsType<NodeTextPattern>(n).BoundTo[0]),
            n => Assert.Equal(alarm.AlarmId, Assert.IsType<NodeAlarm>(n).AlarmId),
            n => Assert.IsType<NodeGroupOr>(n));
        // An unknown NodeType fails with a JsonException instead of being skipped.
        Assert.Throws<JsonException>(() => JsonConvert.DeserializeObject<SignatureRoot>(
            "{\"Nodes\":[{\"NodeType\":\"NoSuchNode\"}]}", Settings));
    }

    [Fact]
    public void TextElementConverter_ReadsTheElementObjectsItWrites()
    {
        var settings = new JsonSerializerSettings { Converters = { new StringEnumConverter(), new SignatureTextElementJsonConverter() } };
        var elements = new List<TextElement> { new() { Type = TextElementTypeEnum.PlainText, Text = "Disk is full" } };

        var back = JsonConvert.DeserializeObject<List<TextElement>>(JsonConvert.SerializeObject(elements, settings), settings);

        Assert.Equal("Disk is full", Assert.Single(back).Text);
    }

    [Fact]
    public void SignatureModel_VariablesAndBoundVbrVersions()
    {
        var alarm = new NodeAlarm();
        var line = new TextLine { Elements =
        {
            new TextElement { Type = TextElementTypeEnum.NamedVariable, VariableName = new SignatureVariableName("job") },
            new TextElement { Type = TextElementTypeEnum.PlainText, VariableName = new SignatureVariableName("ignored") },
        } };
        var root = new SignatureRoot { Nodes =
        {
            alarm,
            new NodeTextPattern { Lines = { line } },
            new FilterByNamedVariable { VariableName = new SignatureVariableName("x"), VariableValue = "job" },
            new FilterByNamedVariable { VariableValue = "size" },
            new FilterByVbrVersion { BoundTo = { alarm.Id }, IncludeAnyVbrVersion = { VbrVersionId.Vbr12_Cp1, VbrVersionId.Vbr12_Cp1 } },
            new FilterByVbrVersion { BoundTo = { alarm.Id }, IncludeAnyVbrVersion = { VbrVersionId.Vbr13 } },
        } };

        // Only NamedVariable elements and filter VariableValues count; the PlainText element's
        // name and the filter's VariableName "x" do not, and "job", found twice, is listed once.
        Assert.Equal(new[] { "job", "size" }, root.Variables());
        // Only the first version filter bound to the alarm counts, without repeats.
        Assert.Equal(new[] { VbrVersionId.Vbr12_Cp1 }, alarm.GetVbrVersions(root));
    }

    [Fact]
    public void VersionCompare_MissingPartsCompareEqual()
    {
        Assert.Equal(0, new Version(12, 1).Compare(new Version(12, 1, 5)));
        Assert.Equal(-1, new Version(12, 1, 2).Compare(new Version(12, 1, 5, 0)));
        Assert.Equal(1, new Version(13, 0).Compare(new Version(12, 9, 9, 9)));
        // A non-numeric part yields null instead of an exception.
        Assert.Null(VersionExtensions.ParseOrDefault("12.x"));
    }
}
