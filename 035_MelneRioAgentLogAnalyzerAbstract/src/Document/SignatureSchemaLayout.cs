/*
 * Describes a canvas layout for a signature: the canvas size plus a position and size for each
 * node id. NodeLayout, VisualElementPosition and VisualElementSize are immutable, so JSON reading
 * must go through their constructors. The canvas size and every NodeLayout are routed through
 * SignatureCompactJsonConverter.
 */
using Newtonsoft.Json;
using MelneRio.Agent.LogAnalyzer.Abstractions.Serialization;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Document;

public sealed class SignatureSchemaLayout
{
    [JsonConverter(typeof (SignatureCompactJsonConverter<VisualElementSize>))]
    public VisualElementSize CanvasSize { get; set; }

    public NodeLayout[] Nodes { get; set; }
}

[JsonConverter(typeof (SignatureCompactJsonConverter<NodeLayout>))]
public sealed class NodeLayout
{
    /// <summary>
    /// The properties have no setters, so Newtonsoft can fill this object only through this
    /// constructor, matching its parameters to JSON property names.
    /// </summary>
    [JsonConstructor]
    public NodeLayout(SignatureNodeId id, VisualElementPosition position, VisualElementSize size)
    {
        Id = id;
        Position = position;
        Size = size;
    }

    public SignatureNodeId Id { get; }

    public VisualElementPosition Position { get; }

    public VisualElementSize Size { get; }
}

public readonly struct VisualElementPosition
{
    [JsonConstructor]
    public VisualElementPosition(int x, int y)
    {
        X = x;
        Y = y;
    }

    public int X { get; }

    public int Y { get; }
}

public readonly struct VisualElementSize
{
    [JsonConstructor]
    public VisualElementSize(int width, int height)
    {
        Width = width;
        Height = height;
    }

    public int Width { get; }

    public int Height { get; }
}
