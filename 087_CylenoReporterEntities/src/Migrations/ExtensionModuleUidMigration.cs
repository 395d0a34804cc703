/*
 * Moves the reporter ExtensionModule table's UID column from nullable text to a non-null
 * uniqueidentifier. Up first rewrites each listed text code to a fixed GUID literal, then changes
 * the column type, and finally renames the system "My Reports" folder to "My reports". Down only
 * changes the column type back.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20250621133911_ExtensionModuleUidMigration")]
    public partial class ExtensionModuleUidMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This rewrite must run before the type change: the column conversion needs
            // GUID-formatted text. Values that match no listed code fall through the else branch
            // unchanged. Those values therefore must already be GUID text, or the next step cannot
            // convert them.
            migrationBuilder.Sql("update [reporter].[ExtensionModule]\r\nset [UID] =\r\ncase\r\n\twhen [UID] = 'commonresourcepack_1' then 'D3D7C496-1537-44A9-9011-8E1A5545BCA3'\r\n\twhen [UID] = 'DPPO' then '8B67F07C-91B9-402D-BA95-55A1B9273178'\r\n\twhen [UID] = 'VBOPack' then 'E827DC70-098C-4F91-AE08-797452632C07'\r\n\twhen [UID] = 'VBOSecurityAuditPack' then 'E0C11A74-877B-45C2-9CEA-2AA8736CBB41'\r\n\twhen [UID] = 'BackupAlarms' then 'CFF4CF23-B1D4-4BE3-8D2C-8CF307EA88DE'\r\n\twhen [UID] = 'WPVMAlarms' then '47974A4B-06F5-47D2-805C-F3C8C412E205'\r\n\twhen [UID] = 'WPVMCapacityPlanning' then 'ED7474C1-A583-43C1-A122-D07C0FD027BB'\r\n\twhen [UID] = 'WPVMClusterUtilization' then '8BDF873F-E538-43A7-BE86-F99E331764A7'\r\n\twhen [UID] = 'WPVMStorageUsing' then '0E2861E7-5B99-4355-8DED-019172808801'\r\n\twhen [UID] = 'WPVMGeneral' then '259971B2-40E0-458B-B678-58E9A6811998'\r\n\twhen [UID] = 'WPVMPerformance' then '818D96FC-0EB0-4BDD-8391-F174F2972D48'\r\n\twhen [UID] = 'WPHVAlarms' then 'A26B3DAB-2BEA-4CA1-A2D1-54889ACD706B'\r\n\twhen [UID] = 'WPHVClusterUtilization' then 'C2014DFF-B6AB-4A27-813E-524F6DDC9135'\r\n\twhen [UID] = 'WPHVDatastore' then 'A8E6AF5E-75AD-4968-9186-789C3445058A'\r\n\twhen [UID] = 'WPHVGeneral' then '0BDE1D79-80FA-4EA9-B0AE-3629571E4C5C'\r\n\twhen [UID] = 'WPHeatmap' then 'DABCB015-3C9E-429E-ABB0-D0F2A57E6A05'\r\n\twhen [UID] = 'WPHVPerformance' then '9A5D9B8E-6A33-4B01-9132-5149A2421D98'\r\n\telse [UID]\r\nend");

            // After the rewrite, every UID is either GUID text or null. The zero GUID is passed as
            // the column default for the non-null column.
            migrationBuilder.AlterColumn<Guid>(
                name: "UID",
                schema: "reporter",
                table: "ExtensionModule",
                type: "uniqueidentifier",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"),
                oldClrType: typeof(string),
                oldType: "nvarchar(100)",
                oldMaxLength: 100,
                oldNullable: true);

            // The WHERE clause limits the rename to folders flagged IsSystem = 1, so user folders
            // with the same name keep their spelling.
            migrationBuilder.Sql("update [reporter].[rs_Folder] \r\n    set [Name] = 'My reports' \r\n    where [Name] = 'My Reports' and [IsSystem] = 1");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the column type is reverted. The stored GUIDs stay as their text form and are
            // not mapped back to the old codes, and the folder name is left as it is.
            migrationBuilder.AlterColumn<string>(
                name: "UID",
                schema: "reporter",
                table: "ExtensionModule",
                type: "nvarchar(100)",
                maxLength: 100,
                nullable: true,
                oldClrType: typeof(Guid),
                oldType: "uniqueidentifier");
        }
    }
}
