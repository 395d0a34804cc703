/*
 * Maps a row of monitor.VcdOrganization, adding enabled state, href, catalog count and the last
 * task status to the Entity row that shares its Id through the ForeignKey attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vcd;

[Table("VcdOrganization", Schema = "monitor")]
public class VcdOrganization
{
   [Column("id")]
   public long Id { get; set; }

   [Column("is_enabled")]
   public bool? IsEnabled { get; set; }

   [Column("href")]
   [StringLength(1024)]
   public string? Href { get; set; }

   [Column("number_of_catalogs")]
   public int? NumberOfCatalogs { get; set; }

   /// <summary>
   /// A raw short code that goes with TaskStatusMessage, and no meaning for its values is defined
   /// here.
   /// </summary>
   [Column("task_status")]
   public short? TaskStatus { get; set; }

   [Column("task_status_message")]
   [StringLength(1024)]
   public string? TaskStatusMessage { get; set; }

   [ForeignKey("Id")]
   public virtual Entity Entity { get; set; }
}
