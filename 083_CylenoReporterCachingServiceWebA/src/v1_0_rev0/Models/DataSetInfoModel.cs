using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// Dataset collection information model.
/// </summary>
[DataContract]
public class DataSetInfoModel
{
  #region .ctor

  /// <summary>
  /// Constructor.
  /// </summary>
  [JsonConstructor]
  public DataSetInfoModel()
  {
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="id">Dataset collection number from start database work.</param>
  /// <param name="startTime">Dataset collection start time.</param>
  /// <param name="endTime">Dataset collection last time completed for this session.</param>
  /// <param name="collectingState">State of the collected dataset.</param>
  /// <param name="failInfo">Information about the crash.</param>
  public DataSetInfoModel(Guid? id, DateTime? startTime, DateTime? endTime, ECollectingState? collectingState, string failInfo)
  {
    // All values are stored without checks, including an EndTime that comes before StartTime.
    Id = id;
    StartTime = startTime;
    EndTime = endTime;
    CollectingState = collectingState;
    FailInfo = failInfo;
  }

  #endregion

  #region properties

  /// <summary>
  /// Dataset collection number.
  /// </summary>
  [DataMember(Name = "id")]
  public Guid? Id
  {
    // The summary calls this a number, but the value is a nullable Guid rather than a count.
    get;
    set;
  }

  /// <summary>
  /// Dataset collection start time.
  /// </summary>
  [DataMember(Name = "startTime")]
  public DateTime? StartTime
  {
    get;
    set;
  }

  /// <summary>
  /// Dataset collection last time completed for this session.
  /// </summary>
  [DataMember(Name = "endTime")]
  public DateTime? EndTime
  {
    // This may be null, for example while collection is still running, because nothing here
    // requires it.
    get;
    set;
  }

  /// <summary>
  /// State of the collected dataset.
  /// </summary>
  [DataMember(Name = "collectingState")]
  public ECollectingState? CollectingState
  {
    get;
    set;
  }

  /// <summary>
  /// Information about the crash.
  /// </summary>
  [DataMember(Name = "failInfo")]
  public string FailInfo
  {
    get;
    // The null-forgiving initializer does not guarantee a value, so this can still be null when
    // there was no failure or when the field is missing from the body.
    set;
  } = null!;

  #endregion
}
