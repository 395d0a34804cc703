/*
 * Maps reporter.CacheProcedures rows that attach three text values, Update, Rollback and Commit,
 * to one extension module. Each value is at most 128 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Extensions;

namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table("CacheProcedures", Schema = "reporter")]
    public class CacheProcedure
    {
        [Column("ID")]
        public int Id { get; set; }
        /// <summary>
        /// Raw key of the module that ExtensionModule below loads; no ForeignKey attribute pairs
        /// the two here.
        /// </summary>
        [Column("ExtensionModule")]
        public int ExtensionModuleId { get; set; }
        [Column("Update")]
        [StringLength(128)]
        public string Update { get; set; }
        [Column("Rollback")]
        [StringLength(128)]
        public string Rollback { get; set; }
        [Column("Commit")]
        [StringLength(128)]
        public string Commit { get; set; }

        public virtual ExtensionModule ExtensionModule { get; set; }
    }
}
