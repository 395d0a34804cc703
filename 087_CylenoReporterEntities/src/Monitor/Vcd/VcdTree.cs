/*
 * Maps monitor.VcdTree, a parent-child table. Each row links its Id and ParentId to Entity rows,
 * and also to other VcdTree rows through Parent and Childs.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vcd;

[Table("VcdTree", Schema = "monitor")]
public class VcdTree
{
	[Key]
	[Column("id")]
	public long Id { get; set; }

	/// <summary>
	/// Not nullable, so every row must store a parent id.
	/// </summary>
	[Column("parent_id")]
	public long ParentId { get; set; }

	[ForeignKey("Id")]
	public virtual Entity Entity { get; set; }

	[ForeignKey("ParentId")]
	public virtual Entity ParentEntity { get; set; }

	public VcdTree Parent { get; set; }

	/// <summary>
	/// Starts as an empty list, so new nodes can add children without a null check.
	/// </summary>
	public virtual ICollection<VcdTree> Childs { get; set; } = new List<VcdTree>();
}
