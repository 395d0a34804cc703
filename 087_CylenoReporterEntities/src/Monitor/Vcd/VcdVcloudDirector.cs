/*
 * Maps a row of monitor.VcdVcloudDirector, holding the connection state, last error, deletion
 * flag, version and SSH fingerprint for the Entity row that shares its Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vcd;

[Table("VcdVcloudDirector", Schema = "monitor")]
public class VcdVcloudDirector
{
   [Column("id")]
   public long Id { get; set; }

   /// <summary>
   /// A raw integer code, and its values are not named in this class.
   /// </summary>
   [Column("connection_state")]
   public int? ConnectionState { get; set; }

   [Column("last_error_text")]
   [StringLength(1024)]
   public string? LastErrorText { get; set; }

   [Column("is_deleting")]
   public bool? IsDeleting { get; set; }

   [Column("version")]
   [StringLength(128)]
   public string? Version { get; set; }

   [Column("ssh_fingerprint")]
   [StringLength(256)]
   public string? SshFingerprint { get; set; }

   [ForeignKey("Id")]
   public virtual Entity Entity { get; set; }
}
