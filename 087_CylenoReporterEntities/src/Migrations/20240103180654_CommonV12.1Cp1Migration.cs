/*
 * Widens the SMTP password column on the common e-mail server settings to unbounded text, then
 * adds a sample report name to the forced-install setting. Up alters the column first, then runs
 * raw SQL that appends the name to the existing comma-separated value, or inserts the setting row
 * if it is missing. Down is empty, so rolling back keeps both changes.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20240103180654_CommonV12.1Cp1Migration")]
    public partial class CommonV121Cp1Migration : Migration
    {
        
        /// <summary>
        /// Embedded unescaped between single quotes in the SQL below, so it must contain no
        /// apostrophe.
        /// </summary>
        private const string SecurityAuditOverview = ("Cyleno Backup for Microsoft 365" + " - " + "Security and Audit Overview");
        
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the 500-character limit is lifted; the column stays nullable and stored values
            // are kept.
            migrationBuilder.AlterColumn<string>(
                name: "SmtpPassword",
                schema: "common",
                table: "EMailSettingsServers",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(500)",
                oldMaxLength: 500,
                oldNullable: true);

            // Add Security and Audit Overview sample to forced default install
            // insert or update instruction for Sqlite - not supported, for MS SQL and PgSql - supported
            migrationBuilder.Sql(
                "if EXISTS (select 1 from [common].[Setting] where [key] = 'ReporterForceInstallSamples')\r\n" +
                $"                update [common].[Setting] set [value] = CONCAT([value], ',', '{SecurityAuditOverview}')\r\n" +
                $"\t\t            where [key] = 'ReporterForceInstallSamples'\r\n" +
                $"                else\r\n" +
                $"\t                insert into [common].[Setting] ([key], [value]) \r\n" +
                $"\t\t                values ('ReporterForceInstallSamples', '{SecurityAuditOverview}')"
            );
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
