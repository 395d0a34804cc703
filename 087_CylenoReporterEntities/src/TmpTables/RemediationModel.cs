/*
 * Entity class for a remediation row linked to a triggered sub-alarm, whose key is set by the
 * caller rather than by the database.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.TmpTables
{
    public class RemediationModel
    {
        [Key]
        [Column("Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        [Column("TriggeredSubAlarmId")]
        public long TriggeredSubAlarmId { get; set; }

        /// <summary>
        /// These property names differ from their columns: this one maps to Description, and
        /// RemediationMode below maps to Mode.
        /// </summary>
        [Column("Description")]
        public string RemediationDescription { get; set; }

        [Column("Mode")]
        public int RemediationMode { get; set; }
    }
}
