/*
 * Runs the SqlProcedures script as separate statements, one per piece that SqlScriptSplitter.Split
 * returns, inside the migration's transaction. Down always throws, so this migration cannot be
 * reverted.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Converters;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class InitProceduresMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            foreach (string script in SqlScriptSplitter.Split(SqlProcedures))
            {
                // Skips blank pieces, such as the text between two adjacent separators, so no
                // empty Sql operation is issued.
                if (string.IsNullOrWhiteSpace(script)) continue;
                migrationBuilder.Sql(script, suppressTransaction: false);
            }
        }
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Stops any downgrade through this migration.
            throw new NotSupportedException();
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasDefaultSchema("reporter")
                .HasAnnotation("ProductVersion", "2.2.0-rtm-35687")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
        }
    }
}
