/*
 * Widens the unique key on reporter.rs_Folder to include Deleted, and Down restores the
 * four-column key; each direction drops the constraint first because the re-added one reuses its
 * name.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190808105452_ChangeUniqueKeyRsFolder")]
    public partial class ChangeUniqueKeyRsFolder : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropUniqueConstraint("UniqueKey_rs_Folder", "rs_Folder", schema: "reporter");
            // Folders matching on Name, Parent, User and IsSystem can now coexist if their Deleted
            // values differ.
            migrationBuilder.AddUniqueConstraint(
                name: "UniqueKey_rs_Folder",
                schema: "reporter",
                table: "rs_Folder",
                columns: ["Name", "Parent", "User", "IsSystem", "Deleted"]
            );
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropUniqueConstraint("UniqueKey_rs_Folder", "rs_Folder", schema: "reporter");
            // This can fail if rows added after Up differ only in Deleted.
            migrationBuilder.AddUniqueConstraint(
                name: "UniqueKey_rs_Folder",
                schema: "reporter",
                table: "rs_Folder",
                columns: ["Name", "Parent", "User", "IsSystem"]
            );
        }
    }
}
