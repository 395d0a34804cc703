namespace MelneRio.Reporter.DocGen.Interfaces;

/// <summary>
/// Represents a tree of data groups to be exported to a PDF report.
/// </summary>
public interface IDataSourceGroup : IDisposable
{
    /// <summary>
    /// Returns a sequence of <see cref="IGroupData"/> objects, representing a set of data sources and/or data groups
    /// that are children of this data group in a DocGen configuration file.
    /// </summary>
    IEnumerable<IGroupData> GetData();
}
