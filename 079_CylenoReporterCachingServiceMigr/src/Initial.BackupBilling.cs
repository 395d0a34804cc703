/*
 * Sets up and tears down the caching service's two PostgreSQL tables: one holding per-row backup
 * billing records and one holding billing periods. Up creates backup_billing and then
 * billing_period; Down drops them in the same order. That order needs no care because neither
 * table declares a foreign key to the other. The DbContext and Migration attributes bind this
 * class to CachingServiceDbContext, so EF Core applies it to that context's database and records
 * the migration id in its history table. Nullable reference annotations are switched off for the
 * file.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;

namespace Cyleno.Reporter.CachingService.Migrations.Postgres.Migrations;

/// <inheritdoc />
[DbContext(typeof(CachingServiceDbContext))]
[Migration("20250805114219_Initial")]
public partial class Initial : Migration
{
  /// <inheritdoc />
  protected override void Up(MigrationBuilder migrationBuilder)
  {
    // Each row is identified by row_id, section_id and reporter_uid together.
    // IdentityByDefaultColumn makes PostgreSQL generate row_id only when an insert omits it, and
    // an explicit value is still accepted. Because the key spans three columns, the same row_id
    // can appear more than once: rows (1, 10, A) and (1, 11, A) can both exist. Non-nullable
    // columns such as billed_size, usage_created_at and is_deleted get no database default, so an
    // insert that leaves them out is rejected. Every string column is nullable, as are all the
    // ref_* columns.
    migrationBuilder.CreateTable(
      name: "backup_billing",
      columns: table => new
                        {
                          row_id = table.Column<long>(nullable: false).Annotation("Npgsql:ValueGenerationStrategy",
                                                                                  NpgsqlValueGenerationStrategy
                                                                                     .IdentityByDefaultColumn),
                          section_id = table.Column<long>(nullable: false),
                          reporter_uid = table.Column<Guid>(nullable: false),
                          storage_id = table.Column<string>(nullable: true),
                          cloud_vmachine_id = table.Column<string>(nullable: true),
                          tenant_id = table.Column<string>(nullable: true),
                          repository_friendly_path = table.Column<string>(nullable: true),
                          repository_path = table.Column<string>(nullable: true),
                          repository_name_uid = table.Column<Guid>(nullable: false),
                          cloud_instance_uid = table.Column<Guid>(nullable: false),
                          job_instance_uid = table.Column<Guid>(nullable: false),
                          billed_size = table.Column<long>(nullable: false),
                          additional_cost = table.Column<double>(nullable: false),
                          backup_entity = table.Column<int>(nullable: false),
                          ref_path = table.Column<string>(nullable: true),
                          ref_char = table.Column<char>(nullable: true),
                          ref_date = table.Column<DateTime>(nullable: true),
                          ref_bool = table.Column<bool>(nullable: true),
                          ref_int = table.Column<long>(nullable: true),
                          ref_double = table.Column<double>(nullable: true),
                          ref_uuid = table.Column<Guid>(nullable: true),
                          ref_type = table.Column<string>(nullable: true),
                          ref_name = table.Column<string>(nullable: true),
                          is_platform_bucket = table.Column<bool>(nullable: false),
                          usage_created_at = table.Column<DateTime>(nullable: false),
                          object_storages_vault_showinpublicview = table.Column<bool>(nullable: true),
                          object_storages_vault_name = table.Column<string>(nullable: true),
                          aws_org_id = table.Column<string>(nullable: true),
                          aws_org_accound_id = table.Column<string>(nullable: true),
                          aws_org_account_role_arn = table.Column<string>(nullable: true),
                          object_storages_vault_uid = table.Column<Guid>(nullable: true),
                          replica_hash = table.Column<Guid>(nullable: true),
                          repository_hash = table.Column<Guid>(nullable: true),
                          data_format_type = table.Column<long>(nullable: false),
                          updated_at = table.Column<long>(nullable: false),
                          is_deleted = table.Column<bool>(nullable: false),
                          poged_volume_id = table.Column<Guid>(nullable: true),
                          aws_ref_uid = table.Column<Guid>(nullable: false),
                          machine_tags = table.Column<string>(nullable: true),
                          archive_path = table.Column<string>(nullable: true)
                        },
      constraints: table => { table.PrimaryKey("PK_backup_billing", x => new { x.row_id, x.section_id, x.reporter_uid }); });

    // Periods are keyed by period_guid and section_id only, so one period_guid can repeat across
    // sections. Since reporter_uid is outside the key, two reporters cannot store the same
    // period_guid for the same section. All four date bounds and the numeric key columns are
    // required, and none has a default, so every insert must supply them. section_name is the only
    // nullable column.
    migrationBuilder.CreateTable(
      name: "billing_period",
      columns: table => new
                        {
                          reporter_uid = table.Column<Guid>(nullable: false),
                          section_id = table.Column<long>(nullable: false),
                          period_guid = table.Column<Guid>(nullable: false),
                          section_name = table.Column<string>(nullable: true),
                          section_from = table.Column<DateTime>(nullable: false),
                          section_to = table.Column<DateTime>(nullable: false),
                          custom_from = table.Column<DateTime>(nullable: false),
                          custom_to = table.Column<DateTime>(nullable: false),
                          section_key = table.Column<long>(nullable: false),
                          date_key = table.Column<long>(nullable: false),
                          custom_from_key = table.Column<long>(nullable: false),
                          custom_to_key = table.Column<long>(nullable: false),
                          timetag = table.Column<int>(nullable: false),
                          is_closed = table.Column<bool>(nullable: false)
                        },
      constraints: table => { table.PrimaryKey("PK_billing_period", x => new { x.period_guid, x.section_id }); });
  }

  /// <inheritdoc />
  protected override void Down(MigrationBuilder migrationBuilder)
  {
    // Down reverses Up by removing both tables outright, so every billing row they hold is lost on
    // rollback rather than migrated elsewhere.
    migrationBuilder.DropTable(
      name: "backup_billing");

    // billing_period is dropped after backup_billing. Because no constraint links the two tables,
    // swapping these two calls would not change the result.
    migrationBuilder.DropTable(
      name: "billing_period");
  }
}
