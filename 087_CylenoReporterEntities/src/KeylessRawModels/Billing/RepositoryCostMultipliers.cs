/*
 * Carries one raw query row per repository: id, name, server name, an integer factor and flags on
 * how it is counted.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.KeylessRawModels.Billing
{
    public class RepositoryCostMultipliers
    {
        [Column("ID")]
        public int RepositoryId { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("Bname")]
        public string ServerName { get; set; }

        [Column("Factor")]
        public int Factor { get; set; }

        [Column("IsScaled")]
        public bool IsScaled { get; set; }

        /// <summary>
        /// These three flags are nullable, so a NULL column reads as null rather than false, and
        /// callers must handle all three values.
        /// </summary>
        [Column("CountArchiveCapacityTiers")]
        public bool? CountArchiveCapacityTiers { get; set; }

        [Column("UseGeneralFactor")]
        public bool? UseGeneralFactor { get; set; }

        [Column("ShowVariousCaption")]
        public bool? ShowVariousCaption { get; set; }

    }
}
