using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
   /// <summary>
   /// Happened task session information.
   /// </summary>
   [DataContract]
   public class TaskSession
   {
      /// <summary>
      /// Gets or Sets TaskType
      /// </summary>
      [JsonConverter(typeof(StringEnumConverter))]
      public enum ETaskType
      {
         /// <summary>
         /// Enum InfrastructureCollection for value: InfrastructureCollection
         /// </summary>
         [EnumMember(Value = "InfrastructureCollection")]
         InfrastructureCollection = 1,

         /// <summary>
         /// Enum ReportDataCollection for value: ReportDataCollection
         /// </summary>
         [EnumMember(Value = "ReportDataCollection")]
         ReportDataCollection = 2,

         /// <summary>
         /// Enum DataSetPreparation for value: DataSetPreparation
         /// </summary>
         [EnumMember(Value = "DataSetPreparation")]
         DataSetPreparation = 3
      };

      /// <summary>
      /// Gets or Sets TaskType
      /// </summary>
      [DataMember(Name = "taskType")]
      public ETaskType? TaskType { get; set; }

      /// <summary>
      /// Gets or Sets Status
      /// </summary>
      [DataMember(Name = "status")]
      public ESessionStatus? Status { get; set; }

      /// <summary>
      /// Gets or Sets Result
      /// </summary>
      [DataMember(Name = "result")]
      public ESessionResult? Result { get; set; }
      /// <summary>
      /// The parameterless constructor is the one Newtonsoft.Json uses, so deserialized objects get
      /// their values through the property setters.
      /// </summary>
      [JsonConstructor]
      public TaskSession()
      {
      }

      /// <summary>
      /// Every argument is nullable and is copied into its property as given; no value is checked
      /// here, and EndTime is not compared with StartTime.
      /// </summary>
      public TaskSession(Guid? taskSessionId, string name, ETaskType? taskType, ESessionStatus? status, ESessionResult? result, DateTime? startTime, DateTime? endTime)
      {
         TaskSessionId = taskSessionId;
         Name = name;
         TaskType = taskType;
         Status = status;
         Result = result;
         StartTime = startTime;
         EndTime = endTime;
      }

      /// <summary>
      /// Gets or Sets TaskSessionId
      /// </summary>
      [DataMember(Name = "taskSessionId")]
      public Guid? TaskSessionId { get; set; }

      /// <summary>
      /// Gets or Sets Name
      /// </summary>
      [DataMember(Name = "name")]
      public string Name { get; set; }

      /// <summary>
      /// Gets or Sets StartTime
      /// </summary>
      [DataMember(Name = "startTime")]
      public DateTime? StartTime { get; set; }

      /// <summary>
      /// Gets or Sets EndTime
      /// </summary>
      [DataMember(Name = "endTime")]
      public DateTime? EndTime { get; set; }
   }
}
