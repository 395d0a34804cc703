/*
 * Holds the canvas layout data stored alongside a signature document.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Document;

public sealed class SignatureDocumentMetadata
{
    public SignatureSchemaLayout Layout { get; set; }
}
