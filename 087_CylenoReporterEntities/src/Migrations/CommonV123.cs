/*
 * An Entity Framework Core migration that sets the ResetWhatsNewShown setting in
 * [common].[Setting] to 'True' on upgrade, and leaves data untouched on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20241031140927_CommonV12_3")]
    public partial class CommonV123 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Checks for the key first, so an existing row is updated in place and a new row is
            // inserted only when none exists.
            migrationBuilder.Sql(@"if EXISTS (select 1 from [common].[Setting] where [key] = 'ResetWhatsNewShown')
                update [common].[Setting] set [value] = 'True'
		            where [key] = 'ResetWhatsNewShown'
                else
	                insert into [common].[Setting] ([key], [value]) 
		                values ('ResetWhatsNewShown', 'True')");
        }

        /// <summary>
        /// Empty, so reverting this migration keeps the value 'True' or the inserted row.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            
        }
    }
}
