using FluentValidation;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
   [DataContract]
   public class SortAndFindQueryModel
   {
      [JsonConstructor]
      public SortAndFindQueryModel()
      {
      }

      /// <summary>
      /// Every parameter is nullable; a null field means the query option was not given.
      /// </summary>
      public SortAndFindQueryModel(int? offset, int? limit, string filter, string sort, string select, string groupBy, bool? noTotalCount)
      {
         Offset = offset;
         Limit = limit;
         Filter = filter;
         Sort = sort;
         Select = select;
         GroupBy = groupBy;
         NoTotalCount = noTotalCount;
      }

      /// <summary>
      /// Offset for the results to be returned from, Must be a non-negative integer
      /// </summary>
      [DataMember(Name = "offset")]
      public int? Offset { get; set; }

      /// <summary>
      /// Page size of the results. Should be a non-negative, non-zero integer.
      /// </summary>
      [DataMember(Name = "limit")]
      public int? Limit { get; set; }

      /// <summary>
      /// Filter string defined by filter expression language syntax
      /// </summary>
      [DataMember(Name = "filter")]
      public string Filter { get; set; }

      /// <summary>
      /// Sort string defined by sorting expression language syntax
      /// </summary>
      [DataMember(Name = "sort")]
      public string Sort { get; set; }

      /// <summary>
      /// Select string defined by selection expression language syntax
      /// </summary>
      [DataMember(Name = "select")]
      public string Select { get; set; }

      /// <summary>
      /// GroupBy string defined by grouping expression language syntax
      /// </summary>
      [DataMember(Name = "groupBy")]
      public string GroupBy { get; set; }

      /// <summary>
      /// Boolean flag. If true query response will not contain total count value
      /// </summary>
      [DataMember(Name = "noTotalCount")]
      public bool? NoTotalCount { get; set; }
   }
   /// <summary>
   /// No rules are defined, so any combination passes here, including a negative offset, zero limit
   /// or null strings despite the property comments.
   /// </summary>
   public class SortAndFindQueryModelValidator : AbstractValidator<SortAndFindQueryModel>
   {
    public SortAndFindQueryModelValidator()
    {
    }
   }
}
