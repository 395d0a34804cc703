/*
 * Pairs a mutable signature root with its layout metadata in one document object.
 */
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Document;

public sealed class SignatureDocumentReadable
{
    public SignatureRoot Signature { get; set; }

    public SignatureDocumentMetadata Metadata { get; set; }
}
