/*
 * Queues SQL Server migration steps that drop a stored procedure or a function only when
 * sys.objects shows an object of a listed type under that name. Both methods reject a blank name,
 * double its quotes and queue one conditional batch through MigrationBuilder.Sql.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Extensions
{
    /// <summary>
    /// Reporter DB Schema migration extensions.
    /// </summary>
    public static class MigrationExtensions
    {
        public static void DropProcedureIfExists(this MigrationBuilder migrationBuilder, string procName)
        {
            // Empty or whitespace-only names throw too, not just null.
            if(string.IsNullOrWhiteSpace(procName))
            {
                throw new ArgumentNullException(nameof(procName));
            }

            // Doubling quotes, e.g. a'b to a''b, stops the name from closing the N'...' literals
            // in the batch.
            var escapedName = procName.Replace("'", "''");

            migrationBuilder.Sql(
                $@"
IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'{escapedName}') AND type in (N'P', N'PC', N'FN'))
EXEC dbo.sp_executesql @statement = N'DROP PROCEDURE {escapedName}' ");
        }

        public static void DropFunctionIfExists(this MigrationBuilder migrationBuilder, string procName)
        {
            if (string.IsNullOrWhiteSpace(procName))
            {
                throw new ArgumentNullException(nameof(procName));
            }

            var escapedName = procName.Replace("'", "''");

            // Only type FN passes this existence check.
            migrationBuilder.Sql(
                $@"
IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'{escapedName}') AND type in ( N'FN'))
EXEC dbo.sp_executesql @statement = N'DROP Function {escapedName}' ");
        }
    }
}
