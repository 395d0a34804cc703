/*
 * Maps reporter.geo_Cities, a city with an optional region, coordinates and timestamps, which
 * backup server and repository location rows refer to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Reporter.GeoData
{
    [Table("geo_Cities", Schema = "reporter")]
    public class Cities
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("Id")]
        public int Id { get; set; }
        [StringLength(255)]
        [Column("Name")]
        public string Name { get; set; } = null!;
        [StringLength(255)]
        [Column("Region")]
        public string? Region { get; set; }
        [StringLength(255)]
        [Column("Subregion")]
        public string? Subregion { get; set; }
        [Column("Latitude")]
        public double? Latitude { get; set; }
        [Column("Longitude")]
        public double? Longitude { get; set; }
        [Column("CreatedAt")]
        public DateTimeOffset? CreatedAt { get; set; }
        [Column("UpdatedAt")]
        public DateTimeOffset? UpdatedAt { get; set; }
        [Column("DeleteAt")]
        public DateTimeOffset? DeleteAt { get; set; }
        /// <summary>
        /// The property IsCustom is stored in column Custom, so SQL queries use the shorter name.
        /// </summary>
        [Column("Custom")]
        public bool IsCustom { get; set; }

        /// <summary>
        /// No constructor fills these collections. On an instance made with new they are null until
        /// EF Core loads them or a caller assigns a collection.
        /// </summary>
        public virtual ICollection<BackupServerLocation> BackupServerLocations { get; set; }
        public virtual ICollection<RepositoryLocation> RepositoryLocations { get; set; }
    }
}
