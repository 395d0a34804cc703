/*
 * Migration that rewrites stored object keys in the reporter database with one SQL update; Down is
 * empty, so rolling back leaves rewritten keys as they are.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

// ReSharper disable InconsistentNaming

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20240801130814_CommonV12_2")]
    public partial class CommonV122 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only rows with TypeID 128 whose key contains 'vApp-vm' change; REPLACE swaps every
            // occurrence, so 'a-vApp-vm-5' becomes 'a-vm-5'.
            migrationBuilder.Sql(@"update reporter.[Object]
	set ObjectKey = replace(ObjectKey, 'vApp-vm', 'vm')
		where TypeID = 128
			and ObjectKey like '%vApp-vm%'");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
