using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Reports;

/// <summary>
/// Dataset of report
/// </summary>
public partial class ReportDataSet
{
    /// <summary>
    /// Fields and parameters start empty so a new dataset can be built up before saving.
    /// </summary>
    public ReportDataSet()
    {
        this.ReportDataSetFields = new HashSet<ReportDataSetField>();
        // Parameters are kept apart from fields; both hang off this dataset by its Id.
        this.ReportDataSetParameters = new HashSet<ReportDataSetParameter>();
    }

    /// <summary>
    /// Primary identifier of the entity.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Column("ID")]
    public int Id { get; set; }

    /// <summary>
    /// Container report identifier. Foreign key to tables reporter.ReportDefinitions.
    /// </summary>
    [Column("DefinitionID")]
    public int DefinitionId { get; set; }

    /// <summary>
    /// Name of the dataset
    /// </summary>
    [Column("DataSetName")]
    public string? DataSetName { get; set; }

    /// <summary>
    /// Data command of the query
    /// </summary>
    [Column("CommandText")]
    public string? CommandText { get; set; }

    /// <summary>
    /// Type of command
    /// </summary>
    [Column("CommandType")]
    public System.Data.CommandType CommandType { get; set; }

    /// <summary>
    /// Container report.
    /// </summary>
    public virtual RsReportDefinition Definition { get; set; } = null!;

    /// <summary>
    /// A list of dataset field records on this dataset.
    /// </summary>
    public virtual ICollection<ReportDataSetField> ReportDataSetFields { get; set; }

    /// <summary>
    /// A list of dataset parameter records on this dataset.
    /// </summary>
    public virtual ICollection<ReportDataSetParameter> ReportDataSetParameters { get; set; }
}
