/*
 * Maps common.EMailSettings: the selected server kind, whether notifications are enabled, and
 * string ids for SMTP, Azure and Google server settings, all the same type as the
 * DbEmailSettingsServer key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Enums;

namespace Cyleno.Reporter.Entities.Common
{
    [System.ComponentModel.DataAnnotations.Schema.Table("EMailSettings", Schema = "common")]
    public class DbEmailSettings
    {
        [Key]
        public int Id { get; set; }

        public EmailServerKind SelectedKind { get; set; }

        public bool EnableEmailNotifications { get; set; }

        public string SmtpSettingsId { get; set; }

        public string AzureSettingsId { get; set; }

        public string GoogleSettingsId { get; set; }
    }
}
