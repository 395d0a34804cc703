/*
 * Maps common.EMailSettingsServers rows, each one mail server configuration keyed by a string Id
 * of up to 255 characters. A row holds SMTP fields (address, user name, password, SSL and
 * credential switches) and OAuth2 fields (client, tenant, scope, user, tokens and expiry). It also
 * holds shared fields such as server type, flags, timeout and sender.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Enums;

namespace Cyleno.Reporter.Entities.Common
{
    [System.ComponentModel.DataAnnotations.Schema.Table("EMailSettingsServers", Schema = "common")]
    public class DbEmailSettingsServer
    {
        [Key]
        [StringLength(255)]
        public string Id { get; set; }

        public EmailServerKind ServerType { get; set; }

        public DateTimeOffset? LastAccessTime { get; set; }

        public EmailServerFlags Flags { get; set; }

        public int? TimeoutMs { get; set; }

        [StringLength(500)]
        public string SendFrom { get; set; }

        public bool Authenticated { get; set; }

        public bool Verified { get; set; }

        [StringLength(500)]
        public string ServerAddress { get; set; }

        [StringLength(500)]
        public string SmtpUserName { get; set; }

        public string SmtpPassword { get; set; }

        public bool SmtpUseSsl { get; set; }

        public bool SmtpUseCredentials { get; set; }

        public bool OAuth2UseCustomSettings { get; set; }

        public string OAuth2ClientId { get; set; }

        public string OAuth2ClientSecret { get; set; }

        public string OAuth2AzureTenantId { get; set; }

        public string OAuth2Scope { get; set; }

        public string OAuth2UserId { get; set; }

        public string OAuth2AccessToken { get; set; }

        /// <summary>
        /// Nullable, so a row with no stored expiry reads back as null.
        /// </summary>
        public DateTimeOffset? OAuth2AccessTokenExpiration { get; set; }

        public string OAuth2RefreshToken { get; set; }
    }
}
