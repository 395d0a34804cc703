/*
 * Maps reporter.UserChain rows: an id, which is the key by naming convention, and a required name
 * of up to 256 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Permissions
{
    [Table("UserChain", Schema = "reporter")]
    public class UserChain
    {
        [Column("ID")]
        public int Id { get; set; }
        [Required]
        [Column("Name")]
        [StringLength(256)]
        public string Name { get; set; }
    }
}
