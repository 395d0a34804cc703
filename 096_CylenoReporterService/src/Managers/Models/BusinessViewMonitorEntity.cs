/*
 * Describes a monitor row whose properties map to named columns. Childs carries no column
 * attribute and holds nested entries of this same type, so the entities can form a tree.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Service.Managers.Models;

public class BusinessViewMonitorEntity
{
   [Column("id")]
   public int Id { get; set; }

   [Column("parent_id")]
   public int? ParentId { get; set; }

   [Column("name")]
   public string Name { get; set; }

   [Column("reporterObjectId")]
   public int? ReporterObjectId { get; set; }

   [Column("type")]
   public int MonitorType { get; set; }

   public List<BusinessViewMonitorEntity> Childs { get; set; }
}
