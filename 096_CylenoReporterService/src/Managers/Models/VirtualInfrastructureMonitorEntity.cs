/*
 * Maps the id, ReporterObjectId and type columns of a monitor row onto properties.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Service.Managers.Models
{
    public class VirtualInfrastructureMonitorEntity
    {
        [Column("id")]
        public int Id { get; set; }
        [Column("ReporterObjectId")]
        public int ReporterObjectId { get; set; }
        /// <summary>
        /// The column is named type, but the property is MonitorType.
        /// </summary>
        [Column("type")]
        public int MonitorType { get; set; }
    }
}
