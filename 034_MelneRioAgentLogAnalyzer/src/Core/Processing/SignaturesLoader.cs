using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable;

namespace MelneRio.Agent.LogAnalyzer.Core.Processing;

/// <summary>
/// The signatures the analysis runs: the signature files (*.json, one SignatureRoot each) of the signatures folder.
/// </summary>
public class SignaturesLoader
{
    private static readonly ILogger Log = LogAnalyzerLogProvider.GetLogger();

    public static SignaturesLoader Instance { get; } = new();

    /// <summary>
    /// Enums are written by name. The text elements' own converter (SignatureTextElementJsonConverter) only lays
    /// them out for writing: the default reading takes its compact objects as they are.
    /// </summary>
    public static JsonSerializerSettings SerializerSettings { get; } = new()
    {
        Converters = { new StringEnumConverter() },
        NullValueHandling = NullValueHandling.Ignore,
    };

    public IReadOnlyList<ISignatureRoot> AllSignatures { get; private set; } = Array.Empty<ISignatureRoot>();

    /// <summary>
    /// The newest time stamp of the loaded signatures (or of their files).
    /// </summary>
    public DateTimeOffset TimeStamp { get; private set; }

    public static SignatureRoot Parse(string json) => JsonConvert.DeserializeObject<SignatureRoot>(json, SerializerSettings)
                                                      ?? throw new JsonException("Empty signature");

    /// <summary>
    /// Replaces the loaded signatures with those of the folder; a file that cannot be read is logged and left
    /// out. Returns the number loaded.
    /// </summary>
    public int Load(string folder)
    {
        var signatures = new List<ISignatureRoot>();
        var timeStamp = DateTimeOffset.MinValue;
        if (Directory.Exists(folder))
        {
            foreach (var file in Directory.GetFiles(folder, "*.json", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                try
                {
                    var root = Parse(File.ReadAllText(file));
                    root.Filename = Path.GetFileName(file);
                    signatures.Add(root);
                    var fileTime = root.TimeStamp ?? new DateTimeOffset(File.GetLastWriteTimeUtc(file));
                    if (fileTime > timeStamp)
                        timeStamp = fileTime;
                }
                catch (Exception e)
                {
                    Log.LogWarning($"Signature file '{file}' is skipped: {e.Message}");
                }
            }
        }
        else
        {
            Log.LogWarning($"Signatures folder '{folder}' not found");
        }

        AllSignatures = signatures;
        TimeStamp = timeStamp;
        Log.LogInformation($"Loaded {signatures.Count} signatures from '{folder}'");
        return signatures.Count;
    }
}
