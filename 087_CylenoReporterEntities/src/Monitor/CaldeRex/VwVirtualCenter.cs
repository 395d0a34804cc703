/*
 * Maps a row of monitor.VwVirtualCenter, which holds connection and version details. It is keyed
 * by the same Id as its Entity row, and the ForeignKey attribute on Entity ties the two together
 * one to one.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.CaldeRex;

[Table("VwVirtualCenter", Schema = "monitor")]
public class VwVirtualCenter
{
   [Column("id")]
   public long Id { get; set; }

   /// <summary>
   /// A raw nullable integer code, and no names for its values are defined here.
   /// </summary>
   [Column("connection_state")]
   public int? ConnectionState { get; set; }

   [Column("port")]
   public int? Port { get; set; }

   /// <summary>
   /// StringLength(1024) limits validation and the size of a generated column. EF Core does not
   /// shorten longer text that it reads from the database.
   /// </summary>
   [Column("last_error_text")]
   [StringLength(1024)]
   public string? LastErrorText { get; set; }

   [Column("api_version")]
   public int? ApiVersion { get; set; }

   [Column("client_url")]
   [StringLength(512)]
   public string? ClientUrl { get; set; }

   [Column("full_name")]
   [StringLength(512)]
   public string? FullName { get; set; }

   [Column("is_deleting")]
   public bool? IsDeleting { get; set; }

   [Column("version")]
   [StringLength(64)]
   public string? Version { get; set; }

   [Column("instance_id")]
   [StringLength(256)]
   public string? InstanceId { get; set; }

   [Column("os_type")]
   [StringLength(256)]
   public string? OsType { get; set; }

   [Column("sso_domain_name")]
   [StringLength(256)]
   public string? SsoDomainName { get; set; }

   [Column("ssh_fingerprint")]
   [StringLength(256)]
   public string? SshFingerprint { get; set; }

   [ForeignKey("Id")]
   public virtual Entity Entity { get; set; }
}
