using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Scheduling;

/// <summary>
/// A log record of a scheduled processing session (the table the migrations create as
/// reporter.SessionLog).
/// </summary>
[Table("SessionLog", Schema = "reporter")]
public class TaskSessionLog
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Column("ID")]
    public int Id { get; set; }

    /// <summary>
    /// Session identifier. Foreign key.
    /// </summary>
    [Column("SessionID")]
    public int SessionId { get; set; }

    [Column("LogDateTime")]
    public DateTime? LogDateTime { get; set; }

    [Column("Details")]
    public string? Details { get; set; }

    /// <summary>
    /// Session this record belongs to.
    /// </summary>
    public virtual TaskSession Session { get; set; } = null!;
}
