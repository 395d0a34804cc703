/*
 * Maps a site known to a VBM server, keyed by ObjectId, OrganizationId and server id, so the same
 * site object can be recorded under several organizations and servers. It keeps a required RawId,
 * a title, URL and name, and nullable flags. Its restore-point rows are listed through
 * VbmSiteRestorePoints.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmSite", Schema = "monitor")]
public class VbmSite
{
    [Key]
    [Column("object_id")]
    public Guid ObjectId { get; set; }

    [Key]
    [Column("organization_id")]
    public Guid OrganizationId { get; set; }

    [Key]
    [Column("vbm_server_id")]
    public long VbmServerId { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    /// <summary>
    /// Because of [Required], the column is non-nullable and a site with a null RawId fails
    /// validation.
    /// </summary>
    [Required]
    [Column("raw_id")]
    public string RawId { get; set; }

    [Column("title")]
    public string Title { get; set; }

    [Column("url")]
    public string Url { get; set; }

    [Column("name")]
    public string Name { get; set; }

    [Column("is_cloud")]
    public bool? IsCloud { get; set; }

    [Column("is_personal")]
    public bool? IsPersonal { get; set; }

    [Column("is_available")]
    public bool? IsAvailable { get; set; }

    public virtual VbmServer VbmServer { get; set; }
    public virtual VbmOrganization VbmOrganization { get; set; }
    public virtual ICollection<VbmRestorePointSite> VbmSiteRestorePoints { get; set; }
}
