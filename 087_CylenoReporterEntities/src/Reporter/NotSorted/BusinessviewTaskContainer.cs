/*
 * Maps rows of reporter.BusinessviewTaskContainers, each identified only by its site name, which
 * is required and at most 1024 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table("BusinessviewTaskContainers", Schema = "reporter")]
    public class BusinessviewTaskContainer
    {
        [Key]
        [Required]
        [Column("SiteName")]
        [StringLength(1024)]
        public string SiteName { get; set; }
    }
}
