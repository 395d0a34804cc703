/*
 * Links an entity to a group through EntityId and GroupId. With no Table attribute, its table name
 * comes from EF Core conventions.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Bv;

public class BusinessViewGroup
{
    [Column("Id")]
    public long? Id { get; set; }

    [Column("EntityId")]
    public long EntityId { get; set; }

    [Column("GroupId")]
    public long GroupId { get; set; }

    public virtual Cyleno.Reporter.Entities.Monitor.Entity Entity { get; set; }
}
