using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Common;

namespace Cyleno.Reporter.Entities.Reporter.Reports;

[Table("ReportPublicAccess", Schema = "reporter")]
public partial class ReportPublicAccess
{
    /// <summary>
    /// Not marked as database-generated here, so the value is given by the model configuration or
    /// by the caller.
    /// </summary>
    [Key]
    [Column("Id")]
    public int Id { get; set; }

    /// <summary>
    /// Who can see public link
    /// </summary> 
    [Required]
    [Column("UserId")]
    public int UserId { get; set; }

    /// <summary>
    /// Report ID on which public link is available
    /// </summary>
    [Required]
    [Column("ReportId")]
    public int ReportId { get; set; }

    /// <summary>
    /// Access ID of where report can saved - could be email distribution or url for uploading on cloud storage  
    /// </summary> 
    [Required]
    [Column("AccessTokenId")]
    public int? AccessTokenId { get; set; }

    /// <summary>
    /// Enabled or disabled
    /// </summary>
    [Required]
    [Column("Enabled")]
    public bool Enabled { get; set; }

    /// <summary>
    /// Owner of public link
    /// </summary>
    public virtual CommonUser User { get; set; } = null!;

    /// <summary>
    /// Report 
    /// </summary>
    public virtual RsReport Report { get; set; } = null!;
}
