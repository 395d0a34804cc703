/*
 * Maps a monitor.BpExpEnumValue row that belongs to one BpExpObject through ObjectId and holds a
 * set of BpExpPolicy rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpExpEnumValue", Schema = "monitor")]
public class BpExpEnumValue
{
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Column("object_id")]
    public long ObjectId { get; set; }

    [ForeignKey("ObjectId")]
    public virtual BpExpObject Object { get; set; }

    public virtual ICollection<BpExpPolicy> BpExpPolicy { get; set; }

    public BpExpEnumValue()
    {
        // Because the set starts out empty, callers can add policies to a new instance without
        // checking for null.
        BpExpPolicy = new HashSet<BpExpPolicy>();
    }
}
