namespace Cyleno.Reporter.DataFormatting.Interfaces;

/// <summary>
/// One formatted row: member names mapped to their text, in member order. Disposing it releases the
/// value buffer, after which it must not be read.
/// </summary>
public interface IFormattedObject : IReadOnlyDictionary<string, string>, IDisposable
{
}
