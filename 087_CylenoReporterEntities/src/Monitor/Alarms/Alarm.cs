/*
 * Maps rows of monitor.Alarm to an alarm definition: a name, a type and an enable flag, XML blocks
 * for triggers, actions, remedies and suppression, and knowledge-base text. AssignAlarm rows
 * attach the definition to entities, and ExcludedAlarm rows pair it with entities; both join back
 * through alarm_id.
 */
namespace Cyleno.Reporter.Entities.Monitor.Alarms;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

[Table("Alarm", Schema = "monitor")]
public class Alarm
{
    [Key]
    [Column("alarm_id")]
    public long AlarmId { get; set; }

    [Required]
    [Column("name")]
    [StringLength(255)]
    public string Name { get; set; }

    /// <summary>
    /// Enabled and IsDefault are stored as short, while TriggerOnlyOnce and DetectOnReplicas use
    /// bool; nothing here interprets the short values.
    /// </summary>
    [Column("enabled")]
    public short Enabled { get; set; }

    [Column("alarm_type")]
    public short AlarmType { get; set; }

    /// <summary>
    /// The three xml columns below are Required, so EF maps them as non-nullable; SuppressData has
    /// no Required and may be null.
    /// </summary>
    [Required]
    [Column("triggers_config", TypeName = "xml")]
    public string TriggersConfig { get; set; }

    [Required]
    [Column("actions", TypeName = "xml")]
    public string Actions { get; set; }

    [Required]
    [Column("remedies", TypeName = "xml")]
    public string Remedies { get; set; }

    [Column("suppress_data", TypeName = "xml")]
    public string SuppressData { get; set; }

    [Column("is_default")]
    public short IsDefault { get; set; }

    [Column("knowledge_summary")]
    public string KnowledgeSummary { get; set; }

    [Column("knowledge_cause")]
    public string KnowledgeCause { get; set; }

    [Column("knowledge_resolution")]
    public string KnowledgeResolution { get; set; }

    [Column("knowledge_external")]
    public string KnowledgeExternal { get; set; }

    [Column("revision")]
    public int? Revision { get; set; }

    [Column("uid")]
    public Guid Uid { get; set; }

    [Column("trigger_only_once")]
    public bool TriggerOnlyOnce { get; set; }

    [Column("update_time", TypeName = "datetime")]
    public DateTime? UpdateTime { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    [Column("internal_id")]
    public long? InternalId { get; set; }

    [Column("knowledge_custom")]
    public string KnowledgeCustom { get; set; }
    
    [Column("detect_on_replicas")]
    public bool? DetectOnReplicas { get; set; }

    /// <summary>
    /// Starts as an empty set, so assignments can be added to a new Alarm directly; ExcludedAlarm
    /// has no initializer and is null until loaded or assigned.
    /// </summary>
    public virtual ICollection<AssignAlarm> AssignAlarm { get; set; } = new HashSet<AssignAlarm>();
    public virtual ICollection<ExcludedAlarm> ExcludedAlarm {get; set;}
}
