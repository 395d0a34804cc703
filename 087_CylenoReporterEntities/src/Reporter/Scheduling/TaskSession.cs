using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.ReportData;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Scheduling;

/// <summary>
/// Represents a scheduled processing session, tracking its lifecycle, progress, and child sessions.
/// </summary>
/// <remarks>A TaskSession records status, progress, timing, and visibility of a task run,
/// and supports nested child sessions to represent hierarchical processing.</remarks>
[Table("TaskSession", Schema = "reporter")]
public partial class TaskSession
{
    /// <summary>
    /// Both collections start empty so logs and child sessions can be attached to a new session
    /// before saving.
    /// </summary>
    public TaskSession()
    {
        this.SessionLogs = new HashSet<TaskSessionLog>();
        this.ChildsSessions = new HashSet<TaskSession>();
    }

    /// <summary>
    /// Primary identifier of the session.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Column("ID")]
    public int Id { get; set; }

    /// <summary>
    /// Task identifier. Foreign key.
    /// </summary>
    [Column("TaskID")]
    [Required]
    public int TaskId { get; set; }

    /// <summary>
    /// Start date and time of the session.
    /// </summary>
    [Column("StartDate")]
    public DateTime? StartDate { get; set; }

    /// <summary>
    /// End date and time of the session.
    /// </summary>
    [Column("EndDate")]
    public DateTime? EndDate { get; set; }

    /// <summary>
    /// Session status.
    /// </summary>
    [Column("StatusID")]
    public ScheduleSessionStatus Status { get; set; }

    /// <summary>
    /// Session processing progress. Defined in percents, from 0 to 100.
    /// </summary>
    [Column("Progress")]
    public byte Progress { get; set; }

    /// <summary>
    /// Defines visibility of the session in gui.
    /// </summary>
    [Column("Visible")]
    [DefaultValue(true)]
    public bool Visible { get; set; }

    /// <summary>
    /// Session was started manually by user.
    /// </summary>
    [Column("Manually")]
    [DefaultValue(false)]
    public bool Manually { get; set; }

    /// <summary>
    /// Session has been finished and commited to database.
    /// </summary>
    [Column("IsCommited")]
    [DefaultValue(true)]
    public bool IsCommited { get; set; }

    /// <summary>
    /// Parent session identifier.
    /// Self-referencing relative key.
    /// </summary>
    [Column("ParentSessionID")]
    public int? ParentSessionId { get; set; }

    /// <summary>
    /// Task this session is related to.
    /// </summary>
    public virtual TaskBase Task { get; set; } = null!;

    /// <summary>
    /// Declared non-null with null!, but a session may have no writer session row; check before
    /// use.
    /// </summary>
    public virtual DbwriterSession DbwriterSession { get; set; } = null!;

    /// <summary>
    /// A list of session log records related to this session.
    /// </summary>
    public virtual ICollection<TaskSessionLog> SessionLogs { get; set; }

    /// <summary>
    /// Parent session.
    /// </summary>
    public virtual TaskSession? ParentSession { get; set; }

    /// <summary>
    /// List of child sessions.
    /// </summary>
    public virtual ICollection<TaskSession> ChildsSessions { get; set; }
}
