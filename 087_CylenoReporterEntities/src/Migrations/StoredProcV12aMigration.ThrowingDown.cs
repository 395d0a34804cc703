/*
 * Makes this migration irreversible: reverting it through Entity Framework Core throws instead of
 * undoing changes.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class StoredProcV12aMigration : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any revert that reaches this migration stops here with an exception.
            throw new NotSupportedException();
        }
    }
}
