/*
 * Creates, through one EF Core migration, the PostgreSQL schema for tenant-scoped reporting data:
 * cache bookkeeping, change tracking, configuration, backup server inventory, job settings,
 * license limits, logs and report recipients. Up queues every CreateTable on the shared
 * MigrationBuilder, each with its primary key and foreign keys, then adds the secondary indexes;
 * Down drops the same tables with every dependent table going before the table it references. Most
 * tables carry a tenant_id that cascades from account_tenants, which neither method creates or
 * drops, so that table must already exist when Up runs. Composite keys begin with tenant_id, so
 * the same id can recur across tenants.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.CachingService.Migrations.Postgres.Migrations;

public partial class Initial : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    /// <summary>
    /// Each call only records an operation on migrationBuilder; EF Core turns them into SQL and
    /// runs them in the order recorded when the migration is applied. No column gets a database
    /// default or identity annotation, so every uuid id and every non-null integer id must come
    /// from the application on insert. Within a CreateTable, a ForeignKey with no onDelete argument
    /// gets EF Core's default of ReferentialAction.NoAction, while the ones that pass Cascade
    /// remove child rows when the parent row is deleted.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // A standalone table with no tenant column and no foreign key, so deleting a tenant never
        // removes its rows and nothing scopes a prefix to one tenant. The varchar limits are
        // enforced by PostgreSQL rather than by truncation: a 513-character cache_key_prefix is
        // rejected with an error, not cut to 512. processed_at and keys_affected_count are
        // nullable, so a row whose is_processed is still false can leave both empty and have them
        // filled later.
        migrationBuilder.CreateTable(
                name: "cache_invalidations",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    cache_key_prefix = table.Column<string>(type: "character varying(512)", maxLength: 512, nullable: false),
                    invalidated_by_user = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: false),
                    invalidation_reason = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: false),
                    expires_at = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    is_processed = table.Column<bool>(type: "boolean", nullable: false),
                    processed_at = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    keys_affected_count = table.Column<int>(type: "integer", nullable: true)
                },
                constraints: table => table.PrimaryKey("pk_cache_invalidations", x => x.id));

        // tenant_id here has neither a foreign key nor an index, and the key is the separate id,
        // so several checkpoint rows may exist for one tenant and they stay in place when that
        // tenant is deleted. processed_events_count is bigint, so it keeps counting past
        // 2,147,483,647, where an integer column would overflow. status is stored as a plain
        // integer and error_message holds at most 1000 characters.
        migrationBuilder.CreateTable(
                name: "change_processing_checkpoints",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    last_processed_at = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    last_event_id = table.Column<Guid>(type: "uuid", nullable: true),
                    processed_events_count = table.Column<long>(type: "bigint", nullable: false),
                    status = table.Column<int>(type: "integer", nullable: false),
                    error_message = table.Column<string>(type: "character varying(1000)", maxLength: 1000, nullable: true),
                    failure_count = table.Column<int>(type: "integer", nullable: false),
                    last_failure_at = table.Column<DateTime>(type: "timestamp with time zone", nullable: true)
                },
                constraints: table => table.PrimaryKey("pk_change_processing_checkpoints", x => x.id));

        // previous_value and new_value are jsonb columns mapped to strings, so PostgreSQL parses
        // the text on insert: the string {"a":1} is accepted, while unquoted abc is rejected as
        // invalid JSON. Both may be null, for example when a setting is created or removed.
        // processing_status, processed_at and processing_error let a later step record the outcome
        // of handling the event on the same row.
        migrationBuilder.CreateTable(
                name: "change_tracking_events",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    property_id = table.Column<int>(type: "integer", nullable: false),
                    change_type = table.Column<int>(type: "integer", nullable: false),
                    setting_key = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    previous_value = table.Column<string>(type: "jsonb", nullable: true),
                    new_value = table.Column<string>(type: "jsonb", nullable: true),
                    changed_by_user = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    changed_at = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    is_important_setting = table.Column<bool>(type: "boolean", nullable: false),
                    requires_cache_invalidation = table.Column<bool>(type: "boolean", nullable: false),
                    processing_status = table.Column<int>(type: "integer", nullable: false),
                    processed_at = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    processing_error = table.Column<string>(type: "character varying(500)", maxLength: 500, nullable: true),
                    ip_address = table.Column<string>(type: "character varying(45)", maxLength: 45, nullable: true),
                    user_agent = table.Column<string>(type: "character varying(512)", maxLength: 512, nullable: true)
                },
                constraints: table =>
                {
                    // Keyed by the generated uuid alone, so the same property can collect any
                    // number of events, one row per change.
                    table.PrimaryKey("pk_change_tracking_events", x => x.id);
                    // The pair (tenant_id, property_id) must match a row of account_property keyed
                    // by (tenant_id, id); for example, an event for tenant T and property 7 needs
                    // account_property row (T, 7). Deleting that property row cascades and removes
                    // all its events. The tenant link runs only through account_property; no
                    // foreign key here points at account_tenants directly.
                    table.ForeignKey(name: "fk_change_tracking_events_account_property_tenant_id_property_id", columns: x => new
                    {
                        x.tenant_id, x.property_id
                    }, principalTable: "account_property", principalColumns: new[]
                    {
                        "tenant_id", "id"
                    }, onDelete: ReferentialAction.Cascade);
                });

        // Holds one JSON value per setting key for each tenant; value is non-null jsonb, so every
        // row must carry valid JSON text, while description is optional and capped at 1000
        // characters.
        migrationBuilder.CreateTable(
                name: "configuration_settings",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    property_key = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    value = table.Column<string>(type: "jsonb", nullable: false),
                    description = table.Column<string>(type: "character varying(1000)", maxLength: 1000, nullable: true)
                },
                constraints: table =>
                {
                    // With (tenant_id, property_key) as the key, a second insert of the same key
                    // for the same tenant fails, so changing a setting means updating the existing
                    // row. Keys compare as exact strings, so "Timeout" and "timeout" are two
                    // separate settings.
                    table.PrimaryKey("pk_configuration_settings", x => new
                    {
                        x.tenant_id, x.property_key
                    });

                    // Deleting the tenant removes all its settings along with it.
                    table.ForeignKey(name: "fk_configuration_settings_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Records, per tenant, which old_resource_id from which source_instance_id a
        // new_resource_id maps to, with first_seen_at and last_updated_at both required on every
        // row.
        migrationBuilder.CreateTable(
                name: "resource_mappings",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    new_resource_id = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    resource_type = table.Column<int>(type: "integer", nullable: false),
                    source_instance_id = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    old_resource_id = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    first_seen_at = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    last_updated_at = table.Column<DateTime>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    // The key includes resource_type, so ("abc", 1) and ("abc", 2) can both exist
                    // for one tenant, while a second ("abc", 1) row fails. old_resource_id is not
                    // part of any key, so two new ids may map from the same old id.
                    table.PrimaryKey("pk_resource_mappings", x => new
                    {
                        x.tenant_id, x.new_resource_id,
                        x.resource_type
                    });

                    // Deleting the tenant deletes all its resource mappings.
                    table.ForeignKey(name: "fk_resource_mappings_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Per-tenant cache metadata; all four data columns are non-null, so the first row written
        // for a tenant must already supply every date and the incremental flag.
        migrationBuilder.CreateTable(
                name: "tenant_cache_info",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    last_dump_date = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    first_version = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    last_data_update = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    supports_incremental_updates = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    // Since tenant_id is the whole key, each tenant has at most one row, so
                    // updates replace that row rather than adding history.
                    table.PrimaryKey("pk_tenant_cache_info", x => x.tenant_id);
                    // The key column is also the foreign key column, making this row one-to-one
                    // with its account_tenants row and removing it on tenant deletion.
                    table.ForeignKey(name: "fk_tenant_cache_info_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Backup servers per tenant. organization_uid is an integer that links to
        // account_organization's uid column, not to its uuid id, and scan_backup is a required
        // uuid.
        migrationBuilder.CreateTable(
                name: "account_backup_server",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    reference_uid = table.Column<int>(type: "integer", nullable: false),
                    organization_uid = table.Column<int>(type: "integer", nullable: false),
                    scan_backup = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The same server id may appear under different tenants, since each row is
                    // identified by (tenant_id, id); account_backup_server_cmdb and
                    // account_backup_server_disk_space point at this pair.
                    table.PrimaryKey("pk_account_backup_server", x => new
                    {
                        x.tenant_id, x.id
                    });

                    // The pair (tenant_id, organization_uid) must match the pair (tenant_id, uid)
                    // of an account_organization row, and deleting that organization row cascades
                    // to its servers and on down to their cmdb and disk-space rows. The trailing ~
                    // is part of the stored constraint name, so any later command that drops it by
                    // name must use it exactly as written.
                    table.ForeignKey(name: "fk_account_backup_server_account_organization_tenant_id_organi~", columns: x => new
                    {
                        x.tenant_id, x.organization_uid
                    }, principalTable: "account_organization", principalColumns: new[]
                    {
                        "tenant_id", "uid"
                    }, onDelete: ReferentialAction.Cascade);

                    // A server row can thus vanish by two cascade paths, through its organization
                    // or through its tenant.
                    table.ForeignKey(name: "fk_account_backup_server_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Hardware details for one backup server; every detail column is optional and
        // length-limited, e.g. manufacturer holds at most 100 characters and
        // enclosure_device_status at most 50.
        migrationBuilder.CreateTable(
                name: "account_backup_server_cmdb",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    backup_server_id = table.Column<Guid>(type: "uuid", nullable: false),
                    manufacturer = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    model = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    serial_number = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    enclosure_model = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    enclosure_device_status = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true)
                },
                constraints: table =>
                {
                    // The key is exactly the foreign key pair, so each backup server has at most
                    // one cmdb row and writes for it must update rather than insert again.
                    table.PrimaryKey("pk_account_backup_server_cmdb", x => new
                    {
                        x.tenant_id,
                        x.backup_server_id
                    });

                    // Deleting the referenced account_backup_server row removes its cmdb row.
                    table.ForeignKey(name: "fk_account_backup_server_cmdb_account_backup_server_tenant_id_ba~", columns: x => new
                    {
                        x.tenant_id, x.backup_server_id
                    }, principalTable: "account_backup_server", principalColumns: new[]
                    {
                        "tenant_id", "id"
                    }, onDelete: ReferentialAction.Cascade);

                    // Also removed directly when its tenant is deleted.
                    table.ForeignKey(name: "fk_account_backup_server_cmdb_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Disk volumes per backup server. The three size columns are real, which keeps roughly six
        // significant digits, so 12345.678 GB reads back as about 12345.7.
        migrationBuilder.CreateTable(
                name: "account_backup_server_disk_space",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    references_backup_server_uid = table.Column<Guid>(type: "uuid", nullable: false),
                    volume_type_uid = table.Column<int>(type: "integer", nullable: false),
                    volume_name_s = table.Column<string>(type: "text", nullable: false),
                    path_s = table.Column<string>(type: "text", nullable: false),
                    file_system_s = table.Column<string>(type: "text", nullable: false),
                    total_space_g_b_f = table.Column<float>(type: "real", nullable: false),
                    free_space_g_b_f = table.Column<float>(type: "real", nullable: false),
                    free_space_percent_f = table.Column<float>(type: "real", nullable: false)
                },
                constraints: table =>
                {
                    // Only volume_type_uid separates rows for one server, so two volumes with the
                    // same type uid but different volume_name_s collide: (T, S, 1, "C:") and (T,
                    // S, 1, "D:") cannot both be stored.
                    table.PrimaryKey("pk_account_backup_server_disk_space", x => new
                    {
                        x.tenant_id, x.references_backup_server_uid,
                        x.volume_type_uid
                    });

                    // references_backup_server_uid is a uuid matched against
                    // account_backup_server's id within the same tenant; deleting that server
                    // deletes its volume rows.
                    table.ForeignKey(name: "fk_account_backup_server_disk_space_account_backup_server_tenant~", columns: x => new
                    {
                        x.tenant_id, x.references_backup_server_uid
                    }, principalTable: "account_backup_server", principalColumns: new[]
                    {
                        "tenant_id", "id"
                    }, onDelete: ReferentialAction.Cascade);

                    // Tenant deletion removes these rows too, independent of the server cascade.
                    table.ForeignKey(name: "fk_account_backup_server_disk_space_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Copy job settings per tenant. Every column is non-null, including next_run_time and each
        // gfs next_run, so a job with no next run must still store some DateTime value. The
        // schedule and gfs flag columns are integers here, whereas jobs_diff_copy_job stores the
        // same named columns as booleans, so moving data between the two tables needs a
        // conversion.
        migrationBuilder.CreateTable(
                name: "account_m_copy_job",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    vb_job_uid = table.Column<Guid>(type: "uuid", nullable: false),
                    name = table.Column<string>(type: "text", nullable: false),
                    host_name = table.Column<string>(type: "text", nullable: false),
                    description = table.Column<string>(type: "text", nullable: false),
                    last_state_c = table.Column<int>(type: "integer", nullable: false),
                    last_result_c = table.Column<int>(type: "integer", nullable: false),
                    hide_last_result = table.Column<bool>(type: "boolean", nullable: false),
                    source_proxys = table.Column<string>(type: "text", nullable: false),
                    target_proxys = table.Column<string>(type: "text", nullable: false),
                    repository = table.Column<string>(type: "text", nullable: false),
                    target_path = table.Column<string>(type: "text", nullable: false),
                    platform_c = table.Column<int>(type: "integer", nullable: false),
                    folder_path = table.Column<string>(type: "text", nullable: false),
                    last_active_end = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    last_active_state = table.Column<int>(type: "integer", nullable: false),
                    last_active_duration = table.Column<long>(type: "bigint", nullable: false),
                    next_run_time = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    platform_id = table.Column<Guid>(type: "uuid", nullable: false),
                    repository_id = table.Column<Guid>(type: "uuid", nullable: false),
                    schedule_configured = table.Column<int>(type: "integer", nullable: false),
                    schedule_enabled = table.Column<int>(type: "integer", nullable: false),
                    days = table.Column<string>(type: "text", nullable: false),
                    days_list = table.Column<string>(type: "text", nullable: false),
                    retain_days_number = table.Column<int>(type: "integer", nullable: false),
                    retain_days_type_uid = table.Column<int>(type: "integer", nullable: false),
                    retain_days_type = table.Column<string>(type: "text", nullable: false),
                    retain_cycles = table.Column<int>(type: "integer", nullable: false),
                    full_backup_days = table.Column<int>(type: "integer", nullable: false),
                    full_backup_months = table.Column<int>(type: "integer", nullable: false),
                    gfs_configured = table.Column<int>(type: "integer", nullable: false),
                    gfs_enabled = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_weekly = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_weekly_enabled = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_weekly_next_run = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    gfs_keep_weekly_next_state = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_weekly_weekday_uid = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_monthly = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_monthly_enabled = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_monthly_next_run = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    gfs_keep_monthly_next_state = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_monthly_day_number_in_month_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_monthly_day_of_week_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_monthly_day_number_in_month = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_monthly_day_of_week = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_monthly_months = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_monthly_months_list = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_quarterly = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_quarterly_enabled = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_quarterly_next_run = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    gfs_keep_quarterly_next_state = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_quarterly_day_number_in_month_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_quarterly_day_of_week_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_quarterly_day_number_in_month = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_quarterly_day_of_week = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_quarterly_months = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_quarterly_months_list = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_yearly = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_yearly_enabled = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_yearly_next_run = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    gfs_keep_yearly_next_state = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_yearly_day_number_in_month_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_yearly_day_of_week_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_yearly_day_number_in_month = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_yearly_day_of_week = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_yearly_months = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_yearly_months_list = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // Rows are identified by (tenant_id, vb_job_uid); the same job uid may appear
                    // once per tenant.
                    table.PrimaryKey("pk_account_m_copy_job", x => new
                    {
                        x.tenant_id, x.vb_job_uid
                    });
                    // All of a tenant's copy jobs are deleted with the tenant.
                    table.ForeignKey(name: "fk_account_m_copy_job_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Account rows per tenant; all columns are required, and the integer uid, wan_acc_uid and
        // instance_uid columns carry no uniqueness or foreign key here.
        migrationBuilder.CreateTable(
                name: "account",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    uid = table.Column<int>(type: "integer", nullable: false),
                    name = table.Column<string>(type: "text", nullable: false),
                    ip = table.Column<string>(type: "text", nullable: false),
                    state = table.Column<int>(type: "integer", nullable: false),
                    instance_id = table.Column<string>(type: "text", nullable: false),
                    wan_acc_id = table.Column<int>(type: "integer", nullable: false),
                    wan_acc_uid = table.Column<int>(type: "integer", nullable: false),
                    instance_uid = table.Column<int>(type: "integer", nullable: false),
                    refs_organization_uid = table.Column<int>(type: "integer", nullable: false),
                    refs_customer_id = table.Column<string>(type: "text", nullable: false),
                    organization_id = table.Column<string>(type: "text", nullable: false),
                    node_changed = table.Column<int>(type: "integer", nullable: false),
                    node_id = table.Column<int>(type: "integer", nullable: false),
                    node_uid = table.Column<int>(type: "integer", nullable: false),
                    node = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // Only (tenant_id, id) is unique, so two rows in one tenant may share uid or
                    // instance_id.
                    table.PrimaryKey("pk_account", x => new
                    {
                        x.tenant_id, x.id
                    });
                    // Tenant deletion cascades to these rows.
                    table.ForeignKey(name: "fk_account_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // type and acc_type are smallint columns mapped to byte; smallint accepts -32768 to 32767,
        // wider than byte's 0 to 255, so values written outside the mapped property can exceed
        // what it can hold. account_uid is indexed further down for lookups by tenant.
        migrationBuilder.CreateTable(
                name: "account_organization",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    uid = table.Column<int>(type: "integer", nullable: false),
                    wan_id = table.Column<int>(type: "integer", nullable: false),
                    wan_uid = table.Column<int>(type: "integer", nullable: false),
                    type = table.Column<byte>(type: "smallint", nullable: false),
                    name = table.Column<string>(type: "text", nullable: false),
                    safe_id = table.Column<int>(type: "integer", nullable: false),
                    acc_type = table.Column<byte>(type: "smallint", nullable: false),
                    company_customer_id = table.Column<string>(type: "text", nullable: false),
                    company_name = table.Column<string>(type: "text", nullable: false),
                    company_logo_url = table.Column<string>(type: "text", nullable: false),
                    company_lang_region = table.Column<string>(type: "text", nullable: false),
                    bc2_company_uid = table.Column<int>(type: "integer", nullable: false),
                    bc2_partner_uid = table.Column<int>(type: "integer", nullable: false),
                    bc2_customer_uid = table.Column<int>(type: "integer", nullable: false),
                    bc2_site_uid = table.Column<int>(type: "integer", nullable: false),
                    account_uid = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // The uuid id, not the integer uid, is the key; license_limits,
                    // tenant_emails_reports_sources_configs and
                    // tenant_emails_reports_cyleno_user_configs reference this (tenant_id, id)
                    // pair.
                    table.PrimaryKey("pk_account_organization", x => new
                    {
                        x.tenant_id, x.id
                    });
                    // Deleting the tenant removes its organizations, and through the cascade from
                    // organization_uid, the tenant's backup servers as well.
                    table.ForeignKey(name: "fk_account_organization_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Simple key/value properties per tenant; id is a plain integer with no generation, so the
        // application picks each id.
        migrationBuilder.CreateTable(
                name: "account_property",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    id = table.Column<int>(type: "integer", nullable: false),
                    property_key = table.Column<string>(type: "text", nullable: false),
                    value = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The same integer id can exist in several tenants; change_tracking_events
                    // relies on this (tenant_id, id) pair to find a property.
                    table.PrimaryKey("pk_account_property", x => new
                    {
                        x.tenant_id, x.id
                    });
                    // Deleting the tenant deletes its properties, which in turn cascades to their
                    // change_tracking_events rows.
                    table.ForeignKey(name: "fk_account_property_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Virtual center connection records; deleted is an integer column, so a row marked this
        // way stays in the table and still satisfies foreign keys.
        migrationBuilder.CreateTable(
                name: "account_virtual_center",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    uid = table.Column<int>(type: "integer", nullable: false),
                    url = table.Column<string>(type: "text", nullable: false),
                    version = table.Column<string>(type: "text", nullable: false),
                    build = table.Column<string>(type: "text", nullable: false),
                    full_version = table.Column<string>(type: "text", nullable: false),
                    type = table.Column<int>(type: "integer", nullable: false),
                    wan_reference_uid = table.Column<int>(type: "integer", nullable: false),
                    reference_uid = table.Column<int>(type: "integer", nullable: false),
                    deleted = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // license_limits references this (tenant_id, id) pair with cascade, so
                    // removing a row here also removes its license limits.
                    table.PrimaryKey("pk_account_virtual_center", x => new
                    {
                        x.tenant_id, x.id
                    });
                    // Tenant deletion removes all its virtual centers.
                    table.ForeignKey(name: "fk_account_virtual_center_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // One required integer setting per (tenant_id, id) row.
        migrationBuilder.CreateTable(
                name: "infrastructure_file_book_policy_settings",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    change_ntfs_permissions = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // The same id may repeat across tenants but not within one.
                    table.PrimaryKey("pk_infrastructure_file_book_policy_settings", x => new
                    {
                        x.tenant_id, x.id
                    });

                    // Rows go away with their tenant.
                    table.ForeignKey(name: "fk_infrastructure_file_book_policy_settings_account_tenants_tena~", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Protected servers per tenant; host_id is a required uuid with no foreign key, so it is
        // not checked against any table.
        migrationBuilder.CreateTable(
                name: "infrastructure_file_book_protected_server",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    uid = table.Column<int>(type: "integer", nullable: false),
                    host_id = table.Column<Guid>(type: "uuid", nullable: false),
                    name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // Identified by (tenant_id, id), with uid free to repeat.
                    table.PrimaryKey("pk_infrastructure_file_book_protected_server", x => new
                    {
                        x.tenant_id, x.id
                    });

                    // Rows go away with their tenant.
                    table.ForeignKey(name: "fk_infrastructure_file_book_protected_server_account_tenants_ten~", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Mirrors the column set of account_m_copy_job, but the schedule and gfs flags are boolean
        // here, so code reading both tables cannot treat these fields as the same type.
        migrationBuilder.CreateTable(
                name: "jobs_diff_copy_job",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    target_kind_c = table.Column<int>(type: "integer", nullable: false),
                    enabled = table.Column<bool>(type: "boolean", nullable: false),
                    description = table.Column<string>(type: "text", nullable: false),
                    reference_uid_list = table.Column<string>(type: "text", nullable: false),
                    backups_path = table.Column<string>(type: "text", nullable: false),
                    target_kind = table.Column<string>(type: "text", nullable: false),
                    last_state_c = table.Column<int>(type: "integer", nullable: false),
                    last_result_c = table.Column<int>(type: "integer", nullable: false),
                    hide_last_result = table.Column<bool>(type: "boolean", nullable: false),
                    last_active_end = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    last_active_state = table.Column<int>(type: "integer", nullable: false),
                    last_active_duration = table.Column<long>(type: "bigint", nullable: false),
                    next_run_time = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    platform_id = table.Column<Guid>(type: "uuid", nullable: false),
                    repository_id = table.Column<Guid>(type: "uuid", nullable: false),
                    schedule_configured = table.Column<bool>(type: "boolean", nullable: false),
                    schedule_enabled = table.Column<bool>(type: "boolean", nullable: false),
                    days = table.Column<string>(type: "text", nullable: false),
                    days_list = table.Column<string>(type: "text", nullable: false),
                    retain_days_number = table.Column<int>(type: "integer", nullable: false),
                    retain_days_type_uid = table.Column<int>(type: "integer", nullable: false),
                    retain_days_type = table.Column<string>(type: "text", nullable: false),
                    retain_cycles = table.Column<int>(type: "integer", nullable: false),
                    full_backup_days = table.Column<int>(type: "integer", nullable: false),
                    full_backup_months = table.Column<int>(type: "integer", nullable: false),
                    gfs_configured = table.Column<bool>(type: "boolean", nullable: false),
                    gfs_enabled = table.Column<bool>(type: "boolean", nullable: false),
                    gfs_keep_weekly = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_weekly_enabled = table.Column<bool>(type: "boolean", nullable: false),
                    gfs_keep_weekly_next_run = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    gfs_keep_weekly_next_state = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_weekly_weekday_uid = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_monthly = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_monthly_enabled = table.Column<bool>(type: "boolean", nullable: false),
                    gfs_keep_monthly_next_run = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    gfs_keep_monthly_next_state = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_monthly_day_number_in_month_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_monthly_day_of_week_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_monthly_day_number_in_month = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_monthly_day_of_week = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_monthly_months = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_monthly_months_list = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_quarterly = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_quarterly_enabled = table.Column<bool>(type: "boolean", nullable: false),
                    gfs_keep_quarterly_next_run = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    gfs_keep_quarterly_next_state = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_quarterly_day_number_in_month_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_quarterly_day_of_week_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_quarterly_day_number_in_month = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_quarterly_day_of_week = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_quarterly_months = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_quarterly_months_list = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_yearly = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_yearly_enabled = table.Column<bool>(type: "boolean", nullable: false),
                    gfs_keep_yearly_next_run = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    gfs_keep_yearly_next_state = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_yearly_day_number_in_month_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_yearly_day_of_week_enum = table.Column<int>(type: "integer", nullable: false),
                    gfs_keep_yearly_day_number_in_month = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_yearly_day_of_week = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_yearly_months = table.Column<string>(type: "text", nullable: false),
                    gfs_keep_yearly_months_list = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // Keyed by (tenant_id, id) rather than by a job uid column.
                    table.PrimaryKey("pk_jobs_diff_copy_job", x => new
                    {
                        x.tenant_id, x.id
                    });
                    // Tenant deletion deletes its diff copy jobs.
                    table.ForeignKey(name: "fk_jobs_diff_copy_job_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // The key column named uid is a uuid here. traffic_bytes_total and traffic_bytes_in are
        // bigint, so values above 2,147,483,647 bytes, about 2 GiB, still fit.
        migrationBuilder.CreateTable(
                name: "jobs_sm_reverse_inc_config",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    uid = table.Column<Guid>(type: "uuid", nullable: false),
                    reference_uid_list = table.Column<string>(type: "text", nullable: false),
                    enabled = table.Column<bool>(type: "boolean", nullable: false),
                    last_state_c = table.Column<int>(type: "integer", nullable: false),
                    last_result_c = table.Column<int>(type: "integer", nullable: false),
                    hide_last_result = table.Column<bool>(type: "boolean", nullable: false),
                    last_active_end = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    last_active_state = table.Column<int>(type: "integer", nullable: false),
                    last_active_duration = table.Column<long>(type: "bigint", nullable: false),
                    next_run_time = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    options = table.Column<string>(type: "text", nullable: false),
                    traffic_bytes_total = table.Column<long>(type: "bigint", nullable: false),
                    traffic_bytes_in = table.Column<long>(type: "bigint", nullable: false),
                    is_backward_job = table.Column<bool>(type: "boolean", nullable: false),
                    protocol = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // One configuration per (tenant_id, uid).
                    table.PrimaryKey("pk_jobs_sm_reverse_inc_config", x => new
                    {
                        x.tenant_id, x.uid
                    });
                    // Rows go away with their tenant.
                    table.ForeignKey(name: "fk_jobs_sm_reverse_inc_config_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Inventory totals per virtual center. virtual_center_id carries no foreign key to
        // account_virtual_center, so a row may exist here for a center that has no
        // account_virtual_center entry. The list columns are plain text here, while
        // virtual_center_cmdb_host stores the same named lists as text[].
        migrationBuilder.CreateTable(
                name: "virtual_center_cmdb",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    enabled = table.Column<bool>(type: "boolean", nullable: false),
                    type = table.Column<int>(type: "integer", nullable: false),
                    updated = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    virtual_center_id = table.Column<Guid>(type: "uuid", nullable: false),
                    virtual_center_uid = table.Column<int>(type: "integer", nullable: false),
                    hosts_count = table.Column<int>(type: "integer", nullable: false),
                    sockets_count = table.Column<int>(type: "integer", nullable: false),
                    logical_cores_count = table.Column<int>(type: "integer", nullable: false),
                    item_vir_cpu_count = table.Column<int>(type: "integer", nullable: false),
                    vm_count = table.Column<int>(type: "integer", nullable: false),
                    item_vir_mem_count_mb = table.Column<int>(type: "integer", nullable: false),
                    guest_os_version_list = table.Column<string>(type: "text", nullable: false),
                    guest_os_list_truncated = table.Column<bool>(type: "boolean", nullable: false),
                    guest_os_truncated_list = table.Column<string>(type: "text", nullable: false),
                    full_items_list = table.Column<string>(type: "text", nullable: false),
                    items_truncated = table.Column<bool>(type: "boolean", nullable: false),
                    truncated_items_list = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The (tenant_id, virtual_center_id) pair is the target of the cascading
                    // foreign keys from virtual_center_cmdb_cluster and virtual_center_cmdb_host,
                    // so deleting a row here clears both.
                    table.PrimaryKey("pk_virtual_center_cmdb", x => new
                    {
                        x.tenant_id, x.virtual_center_id
                    });
                    // Tenant deletion removes these rows and, by the chain above, their clusters
                    // and hosts.
                    table.ForeignKey(name: "fk_virtual_center_cmdb_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Each limit belongs to one tenant and one virtual center and may point at up to two
        // organizations, which share a single tenant column, account_organization_tenant_id. guid
        // is a separate required uuid from the key id.
        migrationBuilder.CreateTable(
                name: "license_limits",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    guid = table.Column<Guid>(type: "uuid", nullable: false),
                    virtual_center_id = table.Column<Guid>(type: "uuid", nullable: false),
                    account_organization_id1 = table.Column<Guid>(type: "uuid", nullable: true),
                    account_organization_id2 = table.Column<Guid>(type: "uuid", nullable: true),
                    account_organization_tenant_id = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // Keyed by id alone; license_limit_values refers to this id.
                    table.PrimaryKey("pk_license_limits", x => x.id);
                    // No onDelete is given, so an organization still referenced here cannot be
                    // deleted by itself. The pair is nullable and PostgreSQL checks a composite
                    // key only when all its columns are set: with account_organization_id1 null,
                    // the row passes whatever the tenant column holds.
                    table.ForeignKey(name: "fk_license_limits_account_organization_account_organization_id1_", columns: x => new
                    {
                        x.account_organization_tenant_id, x.account_organization_id1
                    }, principalTable: "account_organization", principalColumns: new[]
                    {
                        "tenant_id", "id"
                    });
                    // Shares account_organization_tenant_id with the first organization link, so
                    // both organizations must belong to the same tenant whenever both are set.
                    table.ForeignKey(name: "fk_license_limits_account_organization_account_organization_id2_", columns: x => new
                    {
                        x.account_organization_tenant_id, x.account_organization_id2
                    }, principalTable: "account_organization", principalColumns: new[]
                    {
                        "tenant_id", "id"
                    });
                    // Tenant deletion cascades here and on to license_limit_values.
                    table.ForeignKey(name: "fk_license_limits_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                    // Deleting the virtual center removes its limits, and since
                    // license_limit_values cascades from license_limits, their values go too.
                    table.ForeignKey(name: "fk_license_limits_account_virtual_center_tenant_id_virtual_center~", columns: x => new
                    {
                        x.tenant_id, x.virtual_center_id
                    }, principalTable: "account_virtual_center", principalColumns: new[]
                    {
                        "tenant_id", "id"
                    }, onDelete: ReferentialAction.Cascade);
                });

        // Describes report sources; backup_server_id and account_instance_id are stored values
        // with no foreign key to the backup server or account tables.
        migrationBuilder.CreateTable(
                name: "tenant_emails_reports_sources_configs",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    backup_server_uid = table.Column<int>(type: "integer", nullable: false),
                    backup_server_id = table.Column<Guid>(type: "uuid", nullable: false),
                    name = table.Column<string>(type: "text", nullable: false),
                    account_instance_id = table.Column<string>(type: "text", nullable: false),
                    ipv4 = table.Column<string>(type: "text", nullable: false),
                    account_instance_uid = table.Column<int>(type: "integer", nullable: false),
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    organization_account_account_uid = table.Column<int>(type: "integer", nullable: true),
                    organization_account_organization_tenant_id = table.Column<Guid>(type: "uuid", nullable: true),
                    organization_account_organization_id = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // Keyed by Guid id alone. cyleno_user_configs references it by
                    // source_config_id.
                    table.PrimaryKey("pk_tenant_emails_reports_sources_configs", x => x.id);
                    // Optional link to an organization through a nullable pair; with either column
                    // null, the link is not checked, and with no onDelete, an organization
                    // referenced here cannot be removed on its own.
                    table.ForeignKey(name: "fk_tenant_emails_reports_sources_configs_account_organization_~", columns: x => new
                    {
                        x.organization_account_organization_tenant_id, x.organization_account_organization_id
                    }, principalTable: "account_organization", principalColumns: new[]
                    {
                        "tenant_id", "id"
                    });
                    // Tenant deletion removes these configs and, through the source_config_id
                    // cascade, their user configs.
                    table.ForeignKey(name: "fk_tenant_emails_reports_sources_configs_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Per-instance summary counters; every count is a required integer, so a writer must
        // supply zeros rather than leave a count out.
        migrationBuilder.CreateTable(
                name: "sureback_cmdb",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    wan_acc_id = table.Column<int>(type: "integer", nullable: false),
                    instance_uid = table.Column<int>(type: "integer", nullable: false),
                    plugin_version = table.Column<string>(type: "text", nullable: false),
                    acc_id = table.Column<Guid>(type: "uuid", nullable: false),
                    backup_server_count = table.Column<int>(type: "integer", nullable: false),
                    backup_server_up_count = table.Column<int>(type: "integer", nullable: false),
                    flr_server_count = table.Column<int>(type: "integer", nullable: false),
                    flr_server_up_count = table.Column<int>(type: "integer", nullable: false),
                    m_copy_job_count = table.Column<int>(type: "integer", nullable: false),
                    m_copy_job_current_success_count = table.Column<int>(type: "integer", nullable: false),
                    m_copy_job_current_fail_count = table.Column<int>(type: "integer", nullable: false),
                    m_copy_job_historical_success_count = table.Column<int>(type: "integer", nullable: false),
                    m_copy_job_historical_fail_count = table.Column<int>(type: "integer", nullable: false),
                    m_copy_job_license_violation_count = table.Column<int>(type: "integer", nullable: false),
                    virtual_center_count = table.Column<int>(type: "integer", nullable: false),
                    virtual_center_up_count = table.Column<int>(type: "integer", nullable: false),
                    license_violation_count = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // One row per (wan_acc_id, instance_uid) within a tenant; acc_id is not part
                    // of the key, so it may repeat across rows.
                    table.PrimaryKey("pk_sureback_cmdb", x => new
                    {
                        x.tenant_id, x.wan_acc_id,
                        x.instance_uid
                    });

                    // Rows go away with their tenant.
                    table.ForeignKey(name: "fk_sureback_cmdb_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Log entries per tenant. The first columns through description are required, and
        // everything from log_creator_username on is nullable, so sparse entries can leave those
        // unset.
        migrationBuilder.CreateTable(
                name: "system_logs",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    wan_acc_id = table.Column<int>(type: "integer", nullable: false),
                    instance_uid = table.Column<int>(type: "integer", nullable: false),
                    search_id = table.Column<int>(type: "integer", nullable: false),
                    type = table.Column<int>(type: "integer", nullable: false),
                    object_name = table.Column<string>(type: "text", nullable: false),
                    reference_uid = table.Column<int>(type: "integer", nullable: false),
                    log_time = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    description = table.Column<string>(type: "text", nullable: false),
                    log_creator_username = table.Column<string>(type: "text", nullable: true),
                    log_definer_username = table.Column<string>(type: "text", nullable: true),
                    log_id = table.Column<Guid>(type: "uuid", nullable: true),
                    log_uid = table.Column<int>(type: "integer", nullable: true),
                    tech_action = table.Column<int>(type: "integer", nullable: true),
                    user_type = table.Column<int>(type: "integer", nullable: true),
                    user_username = table.Column<string>(type: "text", nullable: true),
                    user_display_name = table.Column<string>(type: "text", nullable: true),
                    details_args = table.Column<string>(type: "text", nullable: true),
                    normalized_object_name = table.Column<string>(type: "text", nullable: true),
                    object_event_action_id = table.Column<int>(type: "integer", nullable: true),
                    log_category = table.Column<int>(type: "integer", nullable: true),
                    log_event_type = table.Column<int>(type: "integer", nullable: true),
                    log_related_links = table.Column<string>(type: "text", nullable: true),
                    log_user_type = table.Column<int>(type: "integer", nullable: true),
                    log_userid = table.Column<Guid>(type: "uuid", nullable: true),
                    log_username = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // Keyed by (tenant_id, id), so log ids only need to be unique within a tenant.
                    table.PrimaryKey("pk_system_logs", x => new
                    {
                        x.tenant_id, x.id
                    });

                    // Deleting the tenant removes all its log entries.
                    table.ForeignKey(name: "fk_system_logs_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Jobs to leave out of email reports. No key or index spans instance_id and job_uid, so
        // the same job can be listed more than once.
        migrationBuilder.CreateTable(
                name: "tenant_emails_reports_excluded_jobs",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    instance_id = table.Column<string>(type: "text", nullable: false),
                    job_uid = table.Column<int>(type: "integer", nullable: false),
                    name = table.Column<string>(type: "text", nullable: false),
                    description = table.Column<string>(type: "text", nullable: false),
                    wan_acc_id = table.Column<int>(type: "integer", nullable: false),
                    instance_uid = table.Column<int>(type: "integer", nullable: false),
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_tenant_emails_reports_excluded_jobs", x => x.id);

                    // Rows go away with their tenant.
                    table.ForeignKey(name: "fk_tenant_emails_reports_excluded_jobs_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // The nullable ..._infrastructure_id column is not part of the key and is not referenced
        // by any foreign key here.
        migrationBuilder.CreateTable(
                name: "cyleno_vb_services",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    cyleno_services_infrastructure_management_agents_backup_server_infrastructure_host_id = table.Column<Guid>(type: "uuid", nullable: false),
                    cyleno_services_infrastructure_management_agents_backup_server_infrastructure_id = table.Column<Guid>(type: "uuid", nullable: true),
                    display_name = table.Column<string>(type: "text", nullable: false),
                    instance_id = table.Column<Guid>(type: "uuid", nullable: false),
                    instance_start_time = table.Column<string>(type: "text", nullable: false),
                    state = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // The second key column's long name is used as it stands, and
                    // cyleno_vb_agents refers to it by a truncated alias.
                    table.PrimaryKey("pk_cyleno_vb_services", x => new
                    {
                        x.tenant_id, x.cyleno_services_infrastructure_management_agents_backup_server_infrastructure_host_id
                    });

                    // Tenant deletion removes services and, through the cascading foreign key on
                    // cyleno_vb_agents, the agents that point at them.
                    table.ForeignKey(name: "fk_cyleno_vb_services_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Per-cluster breakdown of a virtual center; name is capped at 255 characters because it
        // is part of the key.
        migrationBuilder.CreateTable(
                name: "virtual_center_cmdb_cluster",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    virtual_center_id = table.Column<Guid>(type: "uuid", nullable: false),
                    name = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    hosts_count = table.Column<int>(type: "integer", nullable: false),
                    sockets_count = table.Column<int>(type: "integer", nullable: false),
                    logical_cores_count = table.Column<int>(type: "integer", nullable: false),
                    item_vir_cpu_count = table.Column<int>(type: "integer", nullable: false),
                    vm_count = table.Column<int>(type: "integer", nullable: false),
                    item_vir_mem_count_mb = table.Column<int>(type: "integer", nullable: false),
                    item_vir_used_mb_provisioned = table.Column<int>(type: "integer", nullable: false),
                    guest_os_version_list = table.Column<string>(type: "text", nullable: false),
                    guest_os_list_truncated = table.Column<bool>(type: "boolean", nullable: false),
                    guest_os_truncated_list = table.Column<string>(type: "text", nullable: false),
                    full_items_list = table.Column<string>(type: "text", nullable: false),
                    items_truncated = table.Column<bool>(type: "boolean", nullable: false),
                    truncated_items_list = table.Column<string>(type: "text", nullable: false),
                    vaps_status = table.Column<int>(type: "integer", nullable: false),
                    vaps_bool = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    // Clusters in one virtual center must differ by name; virtual_center_cmdb_host
                    // references the whole (tenant_id, virtual_center_id, name) triple.
                    table.PrimaryKey("pk_virtual_center_cmdb_cluster", x => new
                    {
                        x.tenant_id, x.virtual_center_id,
                        x.name
                    });

                    // Removed directly on tenant deletion, as well as through virtual_center_cmdb.
                    table.ForeignKey(name: "fk_virtual_center_cmdb_cluster_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);

                    // Deleting a virtual_center_cmdb row deletes its clusters.
                    table.ForeignKey(name: "fk_virtual_center_cmdb_cluster_virtual_center_cmdb_tenant_id_virt~", columns: x => new
                    {
                        x.tenant_id, x.virtual_center_id
                    }, principalTable: "virtual_center_cmdb", principalColumns: new[]
                    {
                        "tenant_id", "virtual_center_id"
                    }, onDelete: ReferentialAction.Cascade);
                });

        // Report recipients per source config. organization_account_account_uid1 is a required
        // integer, while the organization pair beside it is nullable, and host_id is optional.
        migrationBuilder.CreateTable(
                name: "tenant_emails_reports_cyleno_user_configs",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    source_config_id = table.Column<Guid>(type: "uuid", nullable: false),
                    backup_server_uid = table.Column<int>(type: "integer", nullable: false),
                    user_id = table.Column<Guid>(type: "uuid", nullable: false),
                    cyleno_user_id = table.Column<Guid>(type: "uuid", nullable: false),
                    uid = table.Column<int>(type: "integer", nullable: false),
                    email = table.Column<string>(type: "text", nullable: false),
                    name = table.Column<string>(type: "text", nullable: false),
                    is_contact_email = table.Column<bool>(type: "boolean", nullable: false),
                    host_id = table.Column<Guid>(type: "uuid", nullable: true),
                    organization_account_account_uid1 = table.Column<int>(type: "integer", nullable: false),
                    organization_account_organization_tenant_id1 = table.Column<Guid>(type: "uuid", nullable: true),
                    organization_account_organization_id1 = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // Keyed by its own uuid, so one source config can have many user configs,
                    // including repeated emails.
                    table.PrimaryKey("pk_tenant_emails_reports_cyleno_user_configs", x => x.id);

                    // Optional organization link; unchecked when either column is null, and it
                    // blocks deleting the referenced organization on its own.
                    table.ForeignKey(name: "fk_tenant_emails_reports_cyleno_user_configs_account_organization_~", columns: x => new
                    {
                        x.organization_account_organization_tenant_id1, x.organization_account_organization_id1
                    }, principalTable: "account_organization", principalColumns: new[]
                    {
                        "tenant_id", "id"
                    });

                    // Tenant deletion removes these rows directly.
                    table.ForeignKey(name: "fk_tenant_emails_reports_cyleno_user_configs_account_tenants_tena~", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);

                    // Deleting a report source config deletes every user config that names it in
                    // source_config_id.
                    table.ForeignKey(name: "fk_tenant_emails_reports_cyleno_user_configs_tenant_emails_report~", column: x => x.source_config_id, principalTable: "tenant_emails_reports_sources_configs", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // One or more limit values per license limit. default_value, limit_value and
        // warning_percent are plain integers with no range check, and limit_undefined marks a
        // limit with no defined value.
        migrationBuilder.CreateTable(
                name: "license_limit_values",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false),
                    license_limit_id = table.Column<Guid>(type: "uuid", nullable: false),
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    default_value = table.Column<int>(type: "integer", nullable: false),
                    limit_value = table.Column<int>(type: "integer", nullable: false),
                    warning_percent = table.Column<int>(type: "integer", nullable: false),
                    limit_undefined = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    // Keyed by id alone.
                    table.PrimaryKey("pk_license_limit_values", x => x.id);

                    // Deleting the license limit removes its values.
                    table.ForeignKey(name: "fk_license_limit_values_license_limits_license_limit_id", column: x => x.license_limit_id, principalTable: "license_limits", principalColumn: "id", onDelete: ReferentialAction.Cascade);

                    // A second link to license_limits on (tenant_id, license_limit_id), also
                    // cascading, which ties the value's tenant to the same pair as the limit.
                    table.ForeignKey(name: "fk_license_limit_values_license_limits_tenant_id_license_limit_id~", columns: x => new
                    {
                        x.tenant_id, x.license_limit_id
                    }, principalTable: "license_limits", principalColumns: new[]
                    {
                        "tenant_id", "id"
                    }, onDelete: ReferentialAction.Cascade);

                    // Also removed directly on tenant deletion.
                    table.ForeignKey(name: "fk_license_limit_values_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);
                });

        // Per-host breakdown; the list columns are text[] arrays here, not the text used by
        // virtual_center_cmdb and virtual_center_cmdb_cluster. The three
        // virtual_center_cmdb_cluster_* columns form a separate nullable link to a cluster.
        migrationBuilder.CreateTable(
                name: "virtual_center_cmdb_host",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    virtual_center_id = table.Column<Guid>(type: "uuid", nullable: false),
                    name = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    cluster = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: false),
                    manufacturer = table.Column<string>(type: "character varying(128)", maxLength: 128, nullable: false),
                    sockets_count = table.Column<int>(type: "integer", nullable: false),
                    logical_cores_count = table.Column<int>(type: "integer", nullable: false),
                    item_vir_cpu_count = table.Column<int>(type: "integer", nullable: false),
                    vm_count = table.Column<int>(type: "integer", nullable: false),
                    item_vir_mem_count_mb = table.Column<int>(type: "integer", nullable: false),
                    item_vir_used_mb_provisioned = table.Column<int>(type: "integer", nullable: false),
                    guest_os_version_list = table.Column<string[]>(type: "text[]", nullable: false),
                    guest_os_list_truncated = table.Column<bool>(type: "boolean", nullable: false),
                    guest_os_truncated_list = table.Column<string[]>(type: "text[]", nullable: false),
                    full_items_list = table.Column<string[]>(type: "text[]", nullable: false),
                    items_truncated = table.Column<bool>(type: "boolean", nullable: false),
                    truncated_items_list = table.Column<string[]>(type: "text[]", nullable: false),
                    vaps_status = table.Column<int>(type: "integer", nullable: false),
                    vaps_bool = table.Column<bool>(type: "boolean", nullable: false),
                    virtual_center_cmdb_cluster_tenant_id = table.Column<Guid>(type: "uuid", nullable: true),
                    virtual_center_cmdb_cluster_virtual_center_id = table.Column<Guid>(type: "uuid", nullable: true),
                    virtual_center_cmdb_cluster_name = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true)
                },
                constraints: table =>
                {
                    // cluster is part of the key, so one host name can appear once per cluster:
                    // ("esx1", "A") and ("esx1", "B") coexist in one virtual center, while a
                    // second ("esx1", "A") fails.
                    table.PrimaryKey("pk_virtual_center_cmdb_host", x => new
                    {
                        x.tenant_id, x.virtual_center_id,
                        x.name, x.cluster
                    });

                    // Tenant deletion removes these rows directly.
                    table.ForeignKey(name: "fk_virtual_center_cmdb_host_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);

                    // Deleting the parent virtual_center_cmdb row deletes its hosts.
                    table.ForeignKey(name: "fk_virtual_center_cmdb_host_virtual_center_cmdb_tenant_id_virtual~", columns: x => new
                    {
                        x.tenant_id, x.virtual_center_id
                    }, principalTable: "virtual_center_cmdb", principalColumns: new[]
                    {
                        "tenant_id", "virtual_center_id"
                    }, onDelete: ReferentialAction.Cascade);

                    // With no onDelete, a cluster row still referenced here cannot be deleted by
                    // itself; PostgreSQL checks this only at the end of the statement, so one
                    // delete of a virtual_center_cmdb row can remove the cluster and its hosts
                    // together. Any null among the three columns skips the check.
                    table.ForeignKey(name: "fk_virtual_center_cmdb_host_virtual_center_cmdb_cluster_tenant_id~", columns: x => new
                    {
                        x.virtual_center_cmdb_cluster_tenant_id, x.virtual_center_cmdb_cluster_virtual_center_id,
                        x.virtual_center_cmdb_cluster_name
                    }, principalTable: "virtual_center_cmdb_cluster", principalColumns: new[]
                    {
                        "tenant_id", "virtual_center_id",
                        "name"
                    });
                });

        // The service reference uses a separate tenant column, cyleno_vb_services_tenant_id,
        // which the schema does not require to equal tenant_id.
        migrationBuilder.CreateTable(
                name: "cyleno_vb_agents",
                columns: table => new
                {
                    tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    cyleno_agent_flr_uid = table.Column<Guid>(type: "uuid", nullable: false),
                    host_id = table.Column<Guid>(type: "uuid", nullable: false),
                    cyleno_vb_services_tenant_id = table.Column<Guid>(type: "uuid", nullable: false),
                    cyleno_vb_services_cyleno_services_infrastructure_management_agents_backup_server_infrastr1 = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // Keyed by (tenant_id, cyleno_agent_flr_uid).
                    table.PrimaryKey("pk_cyleno_vb_agents", x => new
                    {
                        x.tenant_id, x.cyleno_agent_flr_uid
                    });

                    // Deleting the tenant removes its agents directly.
                    table.ForeignKey(name: "fk_cyleno_vb_agents_account_tenants_tenant_id", column: x => x.tenant_id, principalTable: "account_tenants", principalColumn: "id", onDelete: ReferentialAction.Cascade);

                    // Deleting the referenced service row cascades to its agents.
                    table.ForeignKey(name: "fk_cyleno_vb_agents_cyleno_vb_services_cyleno_vb_services_tenant_id_", columns: x => new
                    {
                        x.cyleno_vb_services_tenant_id, x.cyleno_vb_services_cyleno_services_infrastructure_management_agents_backup_server_infrastr1
                    }, principalTable: "cyleno_vb_services", principalColumns: new[]
                    {
                        "tenant_id",
                        "cyleno_services_infrastructure_management_agents_backup_server_infrastructure_host_id"
                    }, onDelete: ReferentialAction.Cascade);
                });

        // PostgreSQL does not index referencing columns automatically, so this index backs the
        // foreign key to account_organization and lets a delete there find dependent servers
        // without a full scan. None of the indexes created in Up is unique.
        migrationBuilder.CreateIndex(name: "ix_account_backup_server_tenant_id_organization_uid", table: "account_backup_server",
                columns: new[]
                {
                    "tenant_id", "organization_uid"
                });

        // Non-unique, so several organizations in one tenant may share an account_uid; it only
        // speeds lookups by that pair.
        migrationBuilder.CreateIndex(name: "ix_account_organization_tenant_id_account_uid", table: "account_organization", columns: new[]
        {
            "tenant_id", "account_uid"
        });

        // Backs the single-column foreign key to license_limits, so deleting a limit finds its
        // values through an index.
        migrationBuilder.CreateIndex(name: "ix_license_limit_values_license_limit_id", table: "license_limit_values", column: "license_limit_id");

        // Backs the composite foreign key on (tenant_id, license_limit_id), and because tenant_id
        // leads, it also serves lookups by tenant.
        migrationBuilder.CreateIndex(name: "ix_license_limit_values_tenant_id_license_limit_id", table: "license_limit_values", columns: new[]
        {
            "tenant_id", "license_limit_id"
        });

        // Backs the first organization foreign key on license_limits.
        migrationBuilder.CreateIndex(name: "ix_license_limits_account_organization_tenant_id_account_organization_id1", table: "license_limits",
                columns: new[]
                {
                    "account_organization_tenant_id", "account_organization_id1"
                });

        // Backs the second organization foreign key, which shares the same tenant column.
        migrationBuilder.CreateIndex(name: "ix_license_limits_account_organization_tenant_id_account_organization_id2", table: "license_limits",
                columns: new[]
                {
                    "account_organization_tenant_id", "account_organization_id2"
                });

        // Backs the virtual center foreign key; with tenant_id first, it also serves the tenant
        // cascade on license_limits.
        migrationBuilder.CreateIndex(name: "ix_license_limits_tenant_id_virtual_center_id", table: "license_limits", columns: new[]
        {
            "tenant_id", "virtual_center_id"
        });

        // Backs the optional organization link on the report source configs.
        migrationBuilder.CreateIndex(name: "ix_tenant_emails_reports_sources_configs_organization_account_organi~", table: "tenant_emails_reports_sources_configs",
                columns: new[]
                {
                    "organization_account_organization_tenant_id", "organization_account_organization_id"
                });

        // Backs the optional organization link on the user configs.
        migrationBuilder.CreateIndex(name: "ix_tenant_emails_reports_cyleno_user_configs_organization_account_org~", table: "tenant_emails_reports_cyleno_user_configs",
                columns: new[]
                {
                    "organization_account_organization_tenant_id1", "organization_account_organization_id1"
                });

        // Backs the cascade from a source config to its user configs.
        migrationBuilder.CreateIndex(name: "ix_tenant_emails_reports_cyleno_user_configs_source_config_id", table: "tenant_emails_reports_cyleno_user_configs",
                column: "source_config_id");

        // Supports the cascade from cyleno_vb_services to agents.
        migrationBuilder.CreateIndex(name: "ix_cyleno_vb_agents_cyleno_vb_services_tenant_id_cyleno_services_infrast~", table: "cyleno_vb_agents",
                columns: new[]
                {
                    "cyleno_vb_services_tenant_id", "cyleno_vb_services_cyleno_services_infrastructure_management_agents_backup_server_infrastr1"
                });
    }

    /// <summary>
    /// Drops every table Up creates, each dependent table before the table it references, so no
    /// drop fails on a remaining foreign key. The #nullable directives turn off nullable
    /// annotations only for the parameter declaration and turn them back on before the body.
    /// </summary>
    protected override void Down(
        #nullable disable
        MigrationBuilder migrationBuilder)
    #nullable enable
    {
        // The cmdb and disk-space tables depend on account_backup_server, so both go well before
        // it is dropped further down.
        migrationBuilder.DropTable(name: "account_backup_server_cmdb");

        migrationBuilder.DropTable(name: "account_backup_server_disk_space");

        // The tables from here through tenant_emails_reports_excluded_jobs are not referenced by
        // any foreign key, so their relative order does not matter.
        migrationBuilder.DropTable(name: "account_m_copy_job");

        migrationBuilder.DropTable(name: "cache_invalidations");

        migrationBuilder.DropTable(name: "change_processing_checkpoints");

        // This table references account_property, which is dropped later.
        migrationBuilder.DropTable(name: "change_tracking_events");

        migrationBuilder.DropTable(name: "configuration_settings");

        migrationBuilder.DropTable(name: "infrastructure_file_book_policy_settings");

        migrationBuilder.DropTable(name: "infrastructure_file_book_protected_server");

        migrationBuilder.DropTable(name: "jobs_diff_copy_job");

        migrationBuilder.DropTable(name: "jobs_sm_reverse_inc_config");

        // Goes before license_limits, which both of its foreign keys reference.
        migrationBuilder.DropTable(name: "license_limit_values");

        migrationBuilder.DropTable(name: "resource_mappings");

        migrationBuilder.DropTable(name: "sureback_cmdb");

        migrationBuilder.DropTable(name: "system_logs");

        migrationBuilder.DropTable(name: "tenant_cache_info");

        migrationBuilder.DropTable(name: "tenant_emails_reports_excluded_jobs");

        // Goes before tenant_emails_reports_sources_configs and account_organization, which it
        // references.
        migrationBuilder.DropTable(name: "tenant_emails_reports_cyleno_user_configs");

        // Goes before cyleno_vb_services.
        migrationBuilder.DropTable(name: "cyleno_vb_agents");

        // References both virtual_center_cmdb_cluster and virtual_center_cmdb, so it must go
        // before either.
        migrationBuilder.DropTable(name: "virtual_center_cmdb_host");

        migrationBuilder.DropTable(name: "account");

        migrationBuilder.DropTable(name: "account_property");

        // Goes before account_virtual_center and account_organization, since it references both.
        migrationBuilder.DropTable(name: "license_limits");

        // Goes before account_organization, which its organization_uid foreign key references.
        migrationBuilder.DropTable(name: "account_backup_server");

        // Goes after the user configs that referenced it and before account_organization.
        migrationBuilder.DropTable(name: "tenant_emails_reports_sources_configs");

        // Safe to drop once cyleno_vb_agents is gone.
        migrationBuilder.DropTable(name: "cyleno_vb_services");

        // Goes after its hosts and before virtual_center_cmdb.
        migrationBuilder.DropTable(name: "virtual_center_cmdb_cluster");

        // Every table with a foreign key to account_organization is gone by this point.
        migrationBuilder.DropTable(name: "account_organization");

        // Dropped after license_limits, its only referencing table.
        migrationBuilder.DropTable(name: "account_virtual_center");

        // Last, after both tables that referenced it; account_tenants is left in place, since Up
        // did not create it.
        migrationBuilder.DropTable(name: "virtual_center_cmdb");
    }
}
