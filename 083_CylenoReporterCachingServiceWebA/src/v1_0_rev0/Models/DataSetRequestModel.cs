using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using SortAndFind.Abstractions;

#pragma warning disable CA1062 // Validate arguments of public methods
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Data set request model.
/// </summary>
[DataContract]
public class DataSetRequestModel
{
  #region .ctor

  /// <summary>
  /// Constructor.
  /// </summary>
  [JsonConstructor]
  public DataSetRequestModel()
  {
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="nestedResourceId">Nested resource identifier</param>
  /// <param name="query">Sort and find query model.</param>
  public DataSetRequestModel(Guid? nestedResourceId, SortAndFindQueryModel query)
  {
    // Neither argument is checked here. Any checks happen only when a validator is run.
    NestedResourceId = nestedResourceId;
    Query = query;
  }

  #endregion

  #region properties

  /// <summary>
  /// Nested resource identifier.
  /// </summary>
  [DataMember(Name = "nestedResourceId")]
  public Guid? NestedResourceId
  {
    get;
    set;
  }

  /// <summary>
  /// Sort and find query model.
  /// </summary>
  [DataMember(Name = "query")]
  public SortAndFindQueryModel Query
  {
    // The null-forgiving initializer only silences the nullable warning. A body that omits "query"
    // still leaves this property null.
    get;
    set;
  } = null!;

  #endregion
}
