using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

#pragma warning disable CA1062 // Validate arguments of public methods
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Report data set request.
/// </summary>
[DataContract]
public class ReportDataSetRequest
{
  #region .ctor

  /// <summary>
  /// Constructor.
  /// </summary>
  [JsonConstructor]
  public ReportDataSetRequest()
  {
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="dataSetName">Data set name.</param>
  /// <param name="parameters">Parameters.</param>
  public ReportDataSetRequest(string dataSetName, List<KeyValueItem> parameters)
  {
    // The list reference is stored as passed in. Changes made by the caller afterwards are visible
    // through Parameters.
    DataSetName = dataSetName;
    Parameters = parameters;
  }

  #endregion

  #region properties

  /// <summary>
  /// Data set name.
  /// </summary>
  [DataMember(Name = "dataSetName")]
  public string DataSetName
  {
    get;
    set;
  }

  /// <summary>
  /// Parameters.
  /// </summary>
  [DataMember(Name = "parameters")]
  public List<KeyValueItem> Parameters
  {
    // This may be null, and ReportDataSetRequestValidator accepts that case.
    get;
    set;
  }

  #endregion
}
