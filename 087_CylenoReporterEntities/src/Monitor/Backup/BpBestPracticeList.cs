/*
 * Catalogs best-practice checks, one row per check with a display name, group number, server
 * version and note. Each BpBestPracticeStatus row links a server to one of these entries.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Monitor.PublicCloud;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Monitor.Alarms;
using Cyleno.Reporter.Entities.Reporter.GeoData;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpBestPracticeList", Schema = "monitor")]
public class BpBestPracticeList
{
    [Key, Column("id")]
    public int Id { get; set; }
    [Required, Column("display_name"), StringLength(512)]
    public string DisplayName { get; set; } = null!;
    [Column("group")]
    public int Group { get; set; }
    /// <summary>
    /// decimal(4, 1) allows four digits with one after the point, so 12.5 fits exactly and the
    /// largest value is 999.9.
    /// </summary>
    [Column("server_version", TypeName = "decimal(4, 1)")]
    public decimal ServerVersion { get; set; }
    /// <summary>
    /// Unicode(false) maps the note to a non-Unicode column, so characters outside the database
    /// code page may not round-trip.
    /// </summary>
    [Column("best_practice_note"), Unicode(false)]
    public string? BestPracticeNote { get; set; }

    public virtual ICollection<BpBestPracticeStatus> BestPracticeStatusCollection { get; set; } = null!;
}
