using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("method", Schema = "collector")]
    public class MethodEntity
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
        /// member_id is a shadow key, paired one-to-one with MemberEntity.Method.
        /// </summary>
        [ForeignKey("member_id")]
        [InverseProperty("Method")]
        public virtual MemberEntity Member { get; set; }

        /// <summary>
        /// The other end of ArgumentEntity.Method.
        /// </summary>
        [InverseProperty("Method")]
        public virtual List<ArgumentEntity> Arguments { get; set; }
    }
}
