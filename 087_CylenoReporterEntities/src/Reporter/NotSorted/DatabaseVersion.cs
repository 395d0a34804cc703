/*
 * Maps reporter.DatabaseVersion, whose single column current_version is marked as the key and is
 * nullable in the class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table("DatabaseVersion", Schema = "reporter")]
    public class DatabaseVersion
    {
        [Key]
        [Column("current_version")]
        public int? CurrentVersion { get; set; }
    }
}
