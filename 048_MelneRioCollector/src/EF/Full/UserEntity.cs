using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("user", Schema = "collector")]
    public class UserEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("name")]
        public string Name { get; set; }

        /// <summary>
        /// Null when AddUser is selected without a Password property (Corvus.Full.Storage).
        /// </summary>
        [Column("password")]
        public string Password { get; set; }

        [Column("uid")]
        public Guid Uid { get; set; }

        /// <summary>
        /// The other end of TaskEntity.User through user_id.
        /// </summary>
        [InverseProperty("User")]
        public virtual List<TaskEntity> Tasks { get; set; }
    }
}
