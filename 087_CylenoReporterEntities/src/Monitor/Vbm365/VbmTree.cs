/*
 * Maps parent-child links between Entity rows. Each row pairs an Entity Id with a parent Entity
 * Id, and the two together form the key, so an entity can have several parents but each pair
 * appears only once.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmTree", Schema = "monitor")]
public class VbmTree
{
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Key]
    [Column("parent_id")]
    public long ParentId { get; set; }

    [ForeignKey("Id")]
    public virtual Entity Entity { get; set; }

    [ForeignKey("ParentId")]
    public virtual Entity Parent { get; set; }
}
