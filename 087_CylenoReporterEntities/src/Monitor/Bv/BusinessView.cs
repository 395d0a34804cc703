/*
 * Maps a monitor.BusinessView row linking an entity to its parent entity. With no [Key] attribute,
 * EF Core takes Id as the key by convention.
 */
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Monitor.Bv;

[Table("BusinessView", Schema = "monitor")]
public class BusinessView
{
    [Column("id")]
    public long Id { get; set; }

    [Column("parent_id")]
    public long ParentId { get; set; }

    public virtual Cyleno.Reporter.Entities.Monitor.Entity? Entity { get; set; }

    public virtual Cyleno.Reporter.Entities.Monitor.Entity? Parent { get; set; }
}
