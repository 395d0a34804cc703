namespace Cyleno.Reporter.CachingService.Common.Models.DataSet;

/// <summary>
///     Marks an item of a dataset read from the Reporter and saved by the dataset repository.
/// </summary>
public interface IDataSetItem
{
}

/// <summary>
///     Marks a dataset item that belongs to a backup server (VBR).
/// </summary>
public interface IVbrDatasetItem : IDataSetItem
{
}
