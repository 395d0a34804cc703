/*
 * Maps a monitor.BpSessionTaskFailsInfo row holding warning and failure text. Its key pair has the
 * same names and types as BpSessionTask's, and BpSessionTask is the navigation back to that row.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpSessionTaskFailsInfo", Schema = "monitor")]
public class BpSessionTaskFailsInfo
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("warnings")]
    public string Warnings { get; set; }

    [Column("failures")]
    public string Failures { get; set; }

    public virtual BpSessionTask BpSessionTask { get; set; }
}
