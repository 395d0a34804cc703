/*
 * Maps a monitor.BackupTree row that pairs an entity with its parent; Id and ParentId are both
 * marked as key, and each one loads its own Entity navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BackupTree", Schema = "monitor")]
public class BackupTree
{
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Key]
    [Column("parent_id")]
    public long ParentId { get; set; }

    [ForeignKey("Id")]
    public virtual Cyleno.Reporter.Entities.Monitor.Entity? Entity { get; set; }

    [ForeignKey("ParentId")]
    public virtual Cyleno.Reporter.Entities.Monitor.Entity? Parent { get; set; }
}
