using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Reports;

/// <summary>
/// Field of a report dataset (table reporter.ReportDataSetFields, as DefinitionDataSetsMigration
/// creates it).
/// </summary>
public class ReportDataSetField
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Column("ID")]
    public int Id { get; set; }

    /// <summary>
    /// Container dataset identifier. Foreign key to reporter.ReportDataSets.
    /// </summary>
    [Column("DataSetID")]
    public int DataSetId { get; set; }

    public string? Name { get; set; }

    public string? DataField { get; set; }

    public int DataType { get; set; }

    /// <summary>
    /// Container dataset.
    /// </summary>
    public virtual ReportDataSet ReportDataSet { get; set; } = null!;
}
