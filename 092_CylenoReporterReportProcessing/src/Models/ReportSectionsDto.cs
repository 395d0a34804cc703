/*
 * Pairs a report id with section entries; both the array and each entry may be null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportProcessing.Models
{
   public class ReportSectionsDto
   {
      public int ReportId { get; set; }
      public string?[]? Sections { get; set; }
   }
}
