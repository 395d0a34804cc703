/*
 * Callback type that receives one word as a read-only span of characters.
 */
namespace MelneRio.Reporter.DocGen;

public delegate void ActionWithWord(ReadOnlySpan<char> words);
