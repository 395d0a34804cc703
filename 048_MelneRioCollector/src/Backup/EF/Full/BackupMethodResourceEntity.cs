using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("method_resource", Schema = "backup.model")]
    public class BackupMethodResourceEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("collectable")]
        public bool Collectable { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("static")]
        public bool Static { get; set; }

        /// <summary>
        /// One method per member resource, because the member side holds Method as a single
        /// reference.
        /// </summary>
        [ForeignKey("member_id")]
        [InverseProperty("Method")]
        public virtual BackupMemberResourceEntity MemberResource { get; set; }

        /// <summary>
        /// Arguments point back here through MethodResource.
        /// </summary>
        [InverseProperty("MethodResource")]
        public virtual List<BackupArgumentResourceEntity> Arguments { get; set; }
    }
}
