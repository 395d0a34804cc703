/*
 * Defines the rollback half of a partial Entity Framework Core migration class, and that rollback
 * issues no schema operations.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities.Context;

namespace Cyleno.Reporter.Entities.Migrations
{
    // ReSharper disable once UnusedMember.Global
    public partial class ParameterTypeDataSource : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Entity Framework Core calls this when reverting the migration; operations added to the
        /// builder here would run on rollback.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
