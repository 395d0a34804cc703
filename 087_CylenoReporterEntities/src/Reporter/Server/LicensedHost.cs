using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Entities.Reporter.Server
{
    /// <summary>
    /// The table contains information about hosts on the vCenter server that are used to calculate the license. Represents the “reporter.LicensedHost” table in the database. For additional fields see class <see cref="LicensedObject"/>.
    /// </summary>
    [Table("LicensedHost", Schema = "reporter")]
    public class LicensedHost
    {
        /// <summary>
        /// Unique key of entries
        /// </summary>
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// Host name
        /// </summary>
        [Required]
        [Column("Name")]
        [StringLength(300)]
        public string Name { get; set; }

        /// <summary>
        /// Number of CPUs
        /// </summary>
        [Column("CPUCount")]
        public byte Cpucount { get; set; }

        /// <summary>
        /// Host Key
        /// </summary>
        [Required]
        [Column("ObjectKey")]
        [StringLength(300)]
        public string ObjectKey { get; set; }
    }
}
