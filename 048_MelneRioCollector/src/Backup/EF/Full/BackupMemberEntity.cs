using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("member", Schema = "backup.model")]
    public class BackupMemberEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// Links to the collector member through member_id; MemberEntity holds the inverse
        /// BackupMember.
        /// </summary>
        [ForeignKey("member_id")]
        [InverseProperty("BackupMember")]
        public virtual MemberEntity Member { get; set; }

        /// <summary>
        /// Historicals point back here through their own Member reference.
        /// </summary>
        [InverseProperty("Member")]
        public virtual List<BackupHistoricalEntity> Historicals { get; set; }
    }
}
