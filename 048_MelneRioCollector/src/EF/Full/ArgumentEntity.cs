/*
 * Maps one row of the collector.argument table: a named, typed argument of a method, with in, out
 * and array flags and an optional meta value, linked to its owning method through the method_id
 * foreign key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.EF.Full
{
    [Table("argument", Schema = "collector")]
    public class ArgumentEntity
    {
        public ArgumentEntity()
        {
            // The meta column allows null, but a newly constructed argument starts at EMeta.None,
            // so one saved without setting Meta stores None rather than null.
            Meta = EMeta.None;
        }

        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("type")]
        public EMemberType Type { get; set; }

        [Column("in")]
        public bool IsIn { get; set; }

        [Column("out")]
        public bool IsOut { get; set; }

        [Column("array")]
        public bool IsArray { get; set; }

        [Column("meta")]
        public EMeta? Meta { get; set; }

        [ForeignKey("method_id")]
        public virtual MethodEntity Method { get; set; }
    }
}
