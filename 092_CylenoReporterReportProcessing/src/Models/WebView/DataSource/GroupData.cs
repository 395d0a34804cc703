#nullable enable
using MelneRio.Reporter.DocGen.Interfaces;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource;

/// <summary>
/// Represents group data.
/// </summary>
/// <remarks><see cref="GroupData"/> disposes all owned data on dispose.</remarks>
public class GroupData : IGroupData
{
    /// <summary>
    /// Create a group data.
    /// </summary>
    public GroupData(GroupDataType type, object data)
    {
        Type = type;
        Data = data;
    }

    public GroupDataType Type { get; }

    public object Data { get; }

    /// <inheritdoc />
    public void Dispose()
    {
        if (Data is IDisposable disposableData)
        {
            disposableData.Dispose();
        }
    }
}
