/*
 * Maps one row of audit.Logins through EF Core data annotations. Each row records when a login
 * happened, its status, the optional user id, the user's SID (up to 500 characters), the role type
 * and the login source.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Audit
{
    [System.ComponentModel.DataAnnotations.Schema.Table("Logins", Schema = "audit")]
    public class AuditLogin
    {
        [Key]
        public long EventId { get; set; }
        public DateTimeOffset EventTime { get; set; }
        public EventStatus Status { get; set; }
        public int? UserId { get; set; }
        public string Info { get; set; }
        [StringLength(500)]
        public string UserSid { get; set; }
        public AccessTokenRole UserRoleType { get; set; }
        public LoginSourceType Source { get; set; }
    }
}
