using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using SortAndFind.Abstractions;

#pragma warning disable CA1062 // Validate arguments of public methods
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Forward query request.
/// </summary>
[DataContract]
public class ForwardQueryRequest
{
  #region .ctor

  /// <summary>
  /// Constructor.
  /// </summary>
  [JsonConstructor]
  public ForwardQueryRequest()
  {
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="sessionId">Session identity.</param>
  /// <param name="resourceId">Resource identity.</param>
  /// <param name="nestedResourceId">Nested resource identity.</param>
  /// <param name="dataSetName">Data set name.</param>
  /// <param name="query">Sort and find query model.</param>
  public ForwardQueryRequest(Guid? sessionId, Guid? resourceId, Guid? nestedResourceId, string dataSetName, SortAndFindQueryModel query)
  {
    // The values are stored as given. A null or Guid.Empty identifier is rejected only by
    // ForwardQueryRequestValidator.
    SessionId = sessionId;
    ResourceId = resourceId;
    NestedResourceId = nestedResourceId;
    DataSetName = dataSetName;
    Query = query;
  }

  #endregion

  #region properties

  /// <summary>
  /// Session identity.
  /// </summary>
  [DataMember(Name = "sessionId")]
  public Guid? SessionId
  {
    get;
    set;
  }
  
  /// <summary>
  /// Resource identity.
  /// </summary>
  [DataMember(Name = "resourceId")]
  public Guid? ResourceId
  {
    get;
    set;
  }

  /// <summary>
  /// Unique nested resource identifier in the report.
  /// </summary>
  [DataMember(Name = "nestedResourceId")]
  public Guid? NestedResourceId
  {
    get;
    set;
  }
  
  /// <summary>
  /// Data set name.
  /// </summary>
  [DataMember(Name = "dataSetName")]
  public string DataSetName
  {
    // The null-forgiving initializer silences the warning but does not stop the property from
    // being null after deserialization.
    get;
    set;
  } = null!;
  
  /// <summary>
  /// Sort and find query model.
  /// </summary>
  [DataMember(Name = "query")]
  public SortAndFindQueryModel Query
  {
    // This may be null after deserialization, and the validator accepts a missing query.
    get;
    set;
  } = null!;

  #endregion
}
