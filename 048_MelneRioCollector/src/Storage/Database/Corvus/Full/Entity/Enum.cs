/*
 * Entity for rows of the collector.enum table. Id is the primary key and also the foreign key of
 * the Instance relation, so each row shares its instance's id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Entity
{
    [Table("enum", Schema = "collector")]
    public class Enum
    {
        [Key]
        [Column("id")]
        [ForeignKey(nameof(Instance))]
        public Int32 Id { get; set; }

        [Column("name")]
        public String? Name { get; set; }

        [Column("type")]
        public EValueType Type { get; set; }
    }
}
