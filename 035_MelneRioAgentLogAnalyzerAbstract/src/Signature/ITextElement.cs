/*
 * One element of a text line: its kind, text, line offset and optional variable name.
 */
using System;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface ITextElement
{
    TextElementTypeEnum Type { get; }
    string Text { get; }
    int LineOffset { get; }
    SignatureVariableName? VariableName { get; }
}
