/*
 * Creates the PostgreSQL table infrastructure_collector_settings as one step of the Initial
 * migration's Up method, which runs against the schema of CachingServiceDbContext.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;

#nullable disable

namespace Cyleno.Reporter.CachingService.Migrations.Postgres.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(CachingServiceDbContext))]
    [Migration("20250805114219_Initial")]
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both columns are required, so every row needs a reporter uuid and an infrastructure
            // type text.
            migrationBuilder.CreateTable(
                name: "infrastructure_collector_settings",
                columns: table => new
                {
                    reporter_uid = table.Column<Guid>(type: "uuid", nullable: false),
                    infrastructure_type = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets one reporter have several rows with different
                    // infrastructure types, but the database rejects a second row with the same
                    // reporter and type pair.
                    table.PrimaryKey("PK_infrastructure_collector_settings", x => new { x.reporter_uid, x.infrastructure_type });
                });
        }
    }
}
