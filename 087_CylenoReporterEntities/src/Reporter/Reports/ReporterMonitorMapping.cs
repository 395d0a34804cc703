using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Reports;

[Table("ReporterMonitorMapping", Schema = "reporter")]
public partial class ReporterMonitorMapping
{
    /// <summary>
    /// Identifier of Reporter object
    /// </summary>
    [Column("ReporterObjectID")]
    public int ReporterObjectId { get; set; }

    /// <summary>
    /// Monitor object identifier
    /// </summary>
    [Column("MonitorObjectID")]
    public long MonitorObjectId { get; set; }
}
