/*
 * Report property row; Column attributes map Id to "ID" and DisplayName and ValueType to
 * same-named columns, while Name has none.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportProcessing.Models;

public class ReportPropertyDto
{
   [Column("ID")]
   public int Id { get; set; }
   public string? Name { get; set; }
   [Column("DisplayName")]
   public string? DisplayName { get; set; }
   [Column("ValueType")]
   public string? ValueType { get; set; }
}
