/*
 * Maps common.ExtApplicationAuthentication rows, each describing an external application. A row
 * holds a cross-app Guid, an app type, an optional entity id, a hostname, JSON web key strings and
 * create and delete times. It also carries navigations to an Entity, a UserProfile and dashboards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Server;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Common
{
    [System.ComponentModel.DataAnnotations.Schema.Table("ExtApplicationAuthentication", Schema = "common")]
    [Index(nameof(CrossAppUid), IsUnique = true)]
    [Index(nameof(EntityId), IsUnique = false)]
    public class CommonExtAppAuth
    {
        [Key]
        public long ExtAppId { get; set; }
        public Guid? CrossAppUid { get; set; }
        public CrossAppTypeEnum AppType { get; set; }
        public long? EntityId { get; set; }

        [StringLength(512)]
        public string Hostname { get; set; }

        public string JsonWebKeyPublic { get; set; }

        public string JsonWebKey { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime? DeleteTime { get; set; }

        public virtual Entity VbrEntity { get; set; }

        public virtual UserProfile UserProfile { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new instance can take dashboards without a null check.
        /// </summary>
        public virtual ICollection<Dashboard> Dashboards { get; set; } = new List<Dashboard>();
    }
}
