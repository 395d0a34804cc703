using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("component", Schema = "collector")]
    public class ComponentEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("name")]
        public string Name { get; set; }

        /// <summary>
        /// Each component points to one log and one property set, and both inverses are named
        /// Component.
        /// </summary>
        [ForeignKey("log_id")]
        [InverseProperty("Component")]
        public virtual LogEntity Log { get; set; }

        [ForeignKey("set_id")]
        [InverseProperty("Component")]
        public virtual PropertySetEntity PropertySet { get; set; }
    }
}
