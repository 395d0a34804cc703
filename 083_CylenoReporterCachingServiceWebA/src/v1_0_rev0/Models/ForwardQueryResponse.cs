using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

#pragma warning disable CA1062 // Validate arguments of public methods
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Forward query response.
/// </summary>
[DataContract]
public class ForwardQueryResponse
{
  #region .ctor

  /// <summary>
  /// The deserializer uses this parameterless constructor and then fills QueryId from "queryId".
  /// </summary>
  [JsonConstructor]
  public ForwardQueryResponse()
  {
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="queryId">Query unique identifier.</param>
  public ForwardQueryResponse(Guid? queryId)
  {
    // The value is stored as given. ForwardQueryResponseValidator rejects both null and
    // Guid.Empty.
    QueryId = queryId;
  }
  #endregion

  #region properties

  /// <summary>
  /// Query unique identifier.
  /// </summary>
  [DataMember(Name = "queryId")]
  public Guid? QueryId
  {
    get;
    set;
  }

  #endregion
}
