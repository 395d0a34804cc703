/*
 * EF Core migration that adds a flag setting when existing server settings already hold SSRS
 * values.
 */
namespace Cyleno.Reporter.Entities.Migrations;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

[DbContext(typeof(ReporterDbContext))]
[Migration("20200519130758_SsrsSettings")]
public partial class SsrsSettings : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The insert lists no columns, so its values map by position onto the columns of
        // [common].[Setting].
        migrationBuilder.Sql(@"
            if exists(
				select 1
					from [reporter].[ServerSettings] 
					where [SSRSUri] is not null 
					or [SSRSIdentityUserName] is not null 
					or [SSRSIdentityPassword] is not null
					)
			begin
				insert into [common].[Setting] 
					values ('ReporterServerUpdateSsrsSettings', 'true')
			end");
    }

    /// <summary>
    /// Empty, so reverting keeps any inserted flag row.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}
