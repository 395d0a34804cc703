using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;

#nullable disable

namespace Cyleno.Reporter.CachingService.Migrations.Postgres.Migrations
{
    [DbContext(typeof(CachingServiceDbContext))]
    [Migration("20250805114219_Initial")]
    partial class Initial
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasDefaultSchema("reporting_cache")
                .HasAnnotation("ProductVersion", "8.0.17")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            NpgsqlModelBuilderExtensions.HasPostgresExtension(modelBuilder, "ltree");
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.BusinessViewItem", b =>
                {
                    b.Property<long>("ReporterObjectId")
                        .HasColumnType("bigint")
                        .HasColumnName("reporter_object_id");

                    b.Property<int>("CategoryId")
                        .HasColumnType("integer")
                        .HasColumnName("category_id");

                    b.Property<string>("CategoryTitle")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("category_title");

                    b.Property<string>("GroupTitle")
                        .HasColumnType("text")
                        .HasColumnName("group_title");

                    b.Property<long>("MonitorEntityId")
                        .HasColumnType("bigint")
                        .HasColumnName("monitor_entity_id");

                    b.Property<int>("ObjectTypeId")
                        .HasColumnType("integer")
                        .HasColumnName("object_type_id");

                    b.Property<Guid>("ReporterUid")
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp");

                    b.HasKey("ReporterObjectId", "GroupTitle", "CategoryId", "ReporterUid");

                    b.ToTable("business_view", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings.BackupBillingCollectorSettings", b =>
                {
                    b.Property<Guid>("ReporterUid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<int>("CollectingState")
                        .HasColumnType("integer")
                        .HasColumnName("collecting_state");

                    b.Property<int>("CollectorMode")
                        .HasColumnType("integer")
                        .HasColumnName("collector_mode");

                    b.Property<DateTime>("EndTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("end_time");

                    b.Property<bool>("ExecutionSkipped")
                        .HasColumnType("boolean")
                        .HasColumnName("execution_skipped");

                    b.Property<string>("FailInfo")
                        .HasColumnType("text")
                        .HasColumnName("fail_info");

                    b.Property<Guid>("Id")
                        .HasColumnType("uuid")
                        .HasColumnName("id");

                    b.Property<DateTime?>("NextTimestampThreshold")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("next_timestamp_threshold");

                    b.Property<DateTime>("StartTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("start_time");

                    b.Property<DateTime?>("TimestampThreshold")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp_threshold");

                    b.HasKey("ReporterUid");

                    b.ToTable("backup_billing_collector_settings", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings.BackupInfrastructureAuditCollectorSettings", b =>
                {
                    b.Property<Guid>("ReporterUid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<int>("CollectingState")
                        .HasColumnType("integer")
                        .HasColumnName("collecting_state");

                    b.Property<int>("CollectorMode")
                        .HasColumnType("integer")
                        .HasColumnName("collector_mode");

                    b.Property<DateTime>("EndTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("end_time");

                    b.Property<bool>("ExecutionSkipped")
                        .HasColumnType("boolean")
                        .HasColumnName("execution_skipped");

                    b.Property<string>("FailInfo")
                        .HasColumnType("text")
                        .HasColumnName("fail_info");

                    b.Property<Guid>("Id")
                        .HasColumnType("uuid")
                        .HasColumnName("id");

                    b.Property<DateTime?>("NextTimestampThreshold")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("next_timestamp_threshold");

                    b.Property<DateTime>("StartTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("start_time");

                    b.Property<DateTime?>("TimestampThreshold")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp_threshold");

                    b.HasKey("ReporterUid");

                    b.ToTable("backup_infrastructure_audit_collector_settings", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings.BackupObjectChangeTrackingCollectorSettings", b =>
                {
                    b.Property<Guid>("ReporterUid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<int>("CollectingState")
                        .HasColumnType("integer")
                        .HasColumnName("collecting_state");

                    b.Property<int>("CollectorMode")
                        .HasColumnType("integer")
                        .HasColumnName("collector_mode");

                    b.Property<DateTime>("EndTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("end_time");

                    b.Property<bool>("ExecutionSkipped")
                        .HasColumnType("boolean")
                        .HasColumnName("execution_skipped");

                    b.Property<string>("FailInfo")
                        .HasColumnType("text")
                        .HasColumnName("fail_info");

                    b.Property<Guid>("Id")
                        .HasColumnType("uuid")
                        .HasColumnName("id");

                    b.Property<DateTime?>("NextTimestampThreshold")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("next_timestamp_threshold");

                    b.Property<DateTime>("StartTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("start_time");

                    b.Property<DateTime?>("TimestampThreshold")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp_threshold");

                    b.HasKey("ReporterUid");

                    b.ToTable("backup_object_change_tracking_collector_settings", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings.BackupServerState", b =>
                {
                    b.Property<Guid>("ReporterUid")
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<Guid>("ReportId")
                        .HasColumnType("uuid")
                        .HasColumnName("report_id");

                    b.Property<long>("ServerID")
                        .HasColumnType("bigint")
                        .HasColumnName("server_id");

                    b.Property<int>("State")
                        .HasColumnType("integer")
                        .HasColumnName("state");

                    b.HasKey("ReporterUid", "ReportId", "ServerID");

                    b.ToTable("backup_server_state", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings.InfrastructureCollectorSettings", b =>
                {
                    b.Property<Guid>("ReporterUid")
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<int>("InfrastructureType")
                        .HasColumnType("integer")
                        .HasColumnName("infrastructure_type");

                    b.HasKey("ReporterUid", "InfrastructureType");

                    b.ToTable("infrastructure_collector_settings", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings.JobHistoryCollectorSettings", b =>
                {
                    b.Property<Guid>("ReporterUid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<int>("CollectingState")
                        .HasColumnType("integer")
                        .HasColumnName("collecting_state");

                    b.Property<int>("CollectorMode")
                        .HasColumnType("integer")
                        .HasColumnName("collector_mode");

                    b.Property<DateTime>("EndTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("end_time");

                    b.Property<bool>("ExecutionSkipped")
                        .HasColumnType("boolean")
                        .HasColumnName("execution_skipped");

                    b.Property<string>("FailInfo")
                        .HasColumnType("text")
                        .HasColumnName("fail_info");

                    b.Property<Guid>("Id")
                        .HasColumnType("uuid")
                        .HasColumnName("id");

                    b.Property<DateTime?>("NextTimestampThreshold")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("next_timestamp_threshold");

                    b.Property<DateTime>("StartTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("start_time");

                    b.Property<DateTime?>("TimestampThreshold")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp_threshold");

                    b.HasKey("ReporterUid");

                    b.ToTable("job_history_collector_settings", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings.WorkloadProtectionHistoryCollectorSettings", b =>
                {
                    b.Property<Guid>("ReporterUid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<int>("CollectingState")
                        .HasColumnType("integer")
                        .HasColumnName("collecting_state");

                    b.Property<int>("CollectorMode")
                        .HasColumnType("integer")
                        .HasColumnName("collector_mode");

                    b.Property<DateTime>("EndTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("end_time");

                    b.Property<bool>("ExecutionSkipped")
                        .HasColumnType("boolean")
                        .HasColumnName("execution_skipped");

                    b.Property<string>("FailInfo")
                        .HasColumnType("text")
                        .HasColumnName("fail_info");

                    b.Property<Guid>("Id")
                        .HasColumnType("uuid")
                        .HasColumnName("id");

                    b.Property<DateTime?>("NextTimestampThreshold")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("next_timestamp_threshold");

                    b.Property<DateTime>("StartTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("start_time");

                    b.Property<DateTime?>("TimestampThreshold")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp_threshold");

                    b.HasKey("ReporterUid");

                    b.ToTable("workload_protection_history_collector_settings", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.CollectorStatisticsEntity", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<long>("Id"));

                    b.Property<TimeSpan>("DataPreparationTime")
                        .HasColumnType("interval")
                        .HasColumnName("data_preparation_time");

                    b.Property<Guid>("ReportUid")
                        .HasColumnType("uuid")
                        .HasColumnName("report_uid");

                    b.Property<Guid>("ReporterUid")
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.HasKey("Id");

                    b.HasIndex("ReporterUid", "ReportUid");

                    b.ToTable("collector_statistics", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.JobEntity", b =>
                {
                    b.Property<Guid>("JobId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("id");

                    b.Property<DateTime>("CreationTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("creation_time");

                    b.Property<DateTime?>("EndTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("end_time");

                    b.Property<string>("JobName")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("job_name");

                    b.Property<int>("Result")
                        .HasColumnType("integer")
                        .HasColumnName("result");

                    b.Property<DateTime?>("StartTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("start_time");

                    b.Property<int>("Status")
                        .HasColumnType("integer")
                        .HasColumnName("status");

                    b.Property<Guid>("TaskSessionId")
                        .HasColumnType("uuid")
                        .HasColumnName("task_session_id");

                    b.HasKey("JobId");

                    b.HasIndex("Status");

                    b.HasIndex("TaskSessionId");

                    b.ToTable("job", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.JobSessionEntity", b =>
                {
                    b.Property<Guid>("JobSessionId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("id");

                    b.Property<DateTime?>("EndTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("end_time");

                    b.Property<Guid>("JobId")
                        .HasColumnType("uuid")
                        .HasColumnName("job_id");

                    b.Property<int>("Result")
                        .HasColumnType("integer")
                        .HasColumnName("result");

                    b.Property<DateTime>("StartTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("start_time");

                    b.HasKey("JobSessionId");

                    b.HasIndex("JobId");

                    b.HasIndex("Result");

                    b.ToTable("job_session", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.JobSessionEventEntity", b =>
                {
                    b.Property<Guid>("EventId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("id");

                    b.Property<string>("Details")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("details");

                    b.Property<Guid>("JobSessionId")
                        .HasColumnType("uuid")
                        .HasColumnName("job_session_id");

                    b.Property<DateTime>("LogTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("log_time");

                    b.Property<int>("Order")
                        .HasColumnType("integer")
                        .HasColumnName("order");

                    b.Property<int>("Severity")
                        .HasColumnType("integer")
                        .HasColumnName("severity");

                    b.HasKey("EventId");

                    b.HasIndex("JobSessionId");

                    b.ToTable("job_session_event", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.TaskEntity", b =>
                {
                    b.Property<Guid>("TaskId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("id");

                    b.Property<DateTime>("CreationTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("creation_time");

                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("description");

                    b.Property<DateTime?>("EndTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("end_time");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("name");

                    b.Property<int>("Result")
                        .HasColumnType("integer")
                        .HasColumnName("result");

                    b.Property<DateTime?>("StartTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("start_time");

                    b.Property<int>("Status")
                        .HasColumnType("integer")
                        .HasColumnName("status");

                    b.Property<int>("Type")
                        .HasColumnType("integer")
                        .HasColumnName("type");

                    b.HasKey("TaskId");

                    b.HasIndex("Status");

                    b.ToTable("task", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.TaskSessionEntity", b =>
                {
                    b.Property<Guid>("TaskSessionId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("id");

                    b.Property<DateTime?>("EndTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("end_time");

                    b.Property<int>("Result")
                        .HasColumnType("integer")
                        .HasColumnName("result");

                    b.Property<DateTime>("StartTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("start_time");

                    b.Property<Guid>("TaskId")
                        .HasColumnType("uuid")
                        .HasColumnName("task_id");

                    b.HasKey("TaskSessionId");

                    b.HasIndex("Result");

                    b.HasIndex("TaskId");

                    b.ToTable("task_session", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.FunctionInputParameter", b =>
                {
                    b.Property<string>("DataType")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("data_type");

                    b.Property<int>("OrdinalNumber")
                        .HasColumnType("integer")
                        .HasColumnName("ordinal_number");

                    b.Property<string>("ParameterName")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("parameter_name");

                    b.Property<string>("UdtName")
                        .HasColumnType("text")
                        .HasColumnName("udt_name");

                    b.ToTable("function_input_parameters", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.IntegerResult", b =>
                {
                    b.Property<int>("Value")
                        .HasColumnType("integer")
                        .HasColumnName("value");

                    b.ToTable("IntegerResult", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.Reports.BackupBillingItem", b =>
                {
                    b.Property<Guid?>("row_id")
                        .HasColumnType("uuid")
                        .HasColumnName("row_id");

                    b.Property<int?>("section_id")
                        .HasColumnType("integer")
                        .HasColumnName("section_id");

                    b.Property<Guid>("ReporterUid")
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<DateTime?>("DeleteTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("delete_time");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp");

                    b.Property<DateTime?>("backup_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("backup_end_date");

                    b.Property<int?>("backup_id")
                        .HasColumnType("integer")
                        .HasColumnName("backup_id");

                    b.Property<DateTime?>("backup_parent_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("backup_parent_end_date");

                    b.Property<DateTime?>("backup_parent_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("backup_parent_start_date");

                    b.Property<DateTime?>("backup_server_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("backup_server_end_date");

                    b.Property<int?>("backup_server_id")
                        .HasColumnType("integer")
                        .HasColumnName("backup_server_id");

                    b.Property<short?>("backup_server_license_behaviour")
                        .HasColumnType("smallint")
                        .HasColumnName("backup_server_license_behaviour");

                    b.Property<string>("backup_server_name")
                        .HasColumnType("text")
                        .HasColumnName("backup_server_name");

                    b.Property<int?>("backup_server_reporter_id")
                        .HasColumnType("integer")
                        .HasColumnName("backup_server_reporter_id");

                    b.Property<DateTime?>("backup_server_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("backup_server_start_date");

                    b.Property<string>("backup_server_version")
                        .HasColumnType("text")
                        .HasColumnName("backup_server_version");

                    b.Property<DateTime?>("backup_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("backup_start_date");

                    b.Property<bool?>("is_arch_tier")
                        .HasColumnType("boolean")
                        .HasColumnName("is_arch_tier");

                    b.Property<DateTime?>("job_first_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("job_first_end_date");

                    b.Property<DateTime?>("job_first_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("job_first_start_date");

                    b.Property<int?>("job_id")
                        .HasColumnType("integer")
                        .HasColumnName("job_id");

                    b.Property<bool?>("job_is_agent_job")
                        .HasColumnType("boolean")
                        .HasColumnName("job_is_agent_job");

                    b.Property<short?>("job_license_behaviour")
                        .HasColumnType("smallint")
                        .HasColumnName("job_license_behaviour");

                    b.Property<string>("job_name")
                        .HasColumnType("text")
                        .HasColumnName("job_name");

                    b.Property<DateTime?>("job_second_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("job_second_end_date");

                    b.Property<DateTime?>("job_second_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("job_second_start_date");

                    b.Property<DateTime?>("job_target_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("job_target_end_date");

                    b.Property<DateTime?>("job_target_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("job_target_start_date");

                    b.Property<DateTime?>("job_third_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("job_third_end_date");

                    b.Property<DateTime?>("job_third_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("job_third_start_date");

                    b.Property<int?>("job_type")
                        .HasColumnType("integer")
                        .HasColumnName("job_type");

                    b.Property<DateTime?>("repository_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("repository_end_date");

                    b.Property<Guid?>("repository_extent_reference")
                        .HasColumnType("uuid")
                        .HasColumnName("repository_extent_reference");

                    b.Property<short?>("repository_extent_type")
                        .HasColumnType("smallint")
                        .HasColumnName("repository_extent_type");

                    b.Property<int?>("repository_id")
                        .HasColumnType("integer")
                        .HasColumnName("repository_id");

                    b.Property<string>("repository_name")
                        .HasColumnType("text")
                        .HasColumnName("repository_name");

                    b.Property<DateTime?>("repository_parent_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("repository_parent_end_date");

                    b.Property<int?>("repository_parent_reporter_id")
                        .HasColumnType("integer")
                        .HasColumnName("repository_parent_reporter_id");

                    b.Property<DateTime?>("repository_parent_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("repository_parent_start_date");

                    b.Property<int?>("repository_reporter_id")
                        .HasColumnType("integer")
                        .HasColumnName("repository_reporter_id");

                    b.Property<DateTime?>("repository_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("repository_start_date");

                    b.Property<long?>("restore_point_archive_size")
                        .HasColumnType("bigint")
                        .HasColumnName("restore_point_archive_size");

                    b.Property<DateTime?>("restore_point_chunk_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("restore_point_chunk_end_date");

                    b.Property<int?>("restore_point_chunk_id")
                        .HasColumnType("integer")
                        .HasColumnName("restore_point_chunk_id");

                    b.Property<DateTime?>("restore_point_chunk_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("restore_point_chunk_start_date");

                    b.Property<DateTime?>("restore_point_creation_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("restore_point_creation_date");

                    b.Property<DateTime?>("restore_point_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("restore_point_end_date");

                    b.Property<bool?>("restore_point_from_12_1cp2")
                        .HasColumnType("boolean")
                        .HasColumnName("restore_point_from_12_1cp2");

                    b.Property<int?>("restore_point_id")
                        .HasColumnType("integer")
                        .HasColumnName("restore_point_id");

                    b.Property<long?>("restore_point_size")
                        .HasColumnType("bigint")
                        .HasColumnName("restore_point_size");

                    b.Property<DateTime?>("restore_point_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("restore_point_start_date");

                    b.Property<int?>("restore_point_vm_count")
                        .HasColumnType("integer")
                        .HasColumnName("restore_point_vm_count");

                    b.Property<DateTime?>("vm_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("vm_end_date");

                    b.Property<string>("vm_name")
                        .HasColumnType("text")
                        .HasColumnName("vm_name");

                    b.Property<int?>("vm_reporter_id")
                        .HasColumnType("integer")
                        .HasColumnName("vm_reporter_id");

                    b.Property<DateTime?>("vm_restore_point_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("vm_restore_point_end_date");

                    b.Property<int?>("vm_restore_point_id")
                        .HasColumnType("integer")
                        .HasColumnName("vm_restore_point_id");

                    b.Property<DateTime?>("vm_restore_point_parent_end_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("vm_restore_point_parent_end_date");

                    b.Property<DateTime?>("vm_restore_point_parent_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("vm_restore_point_parent_start_date");

                    b.Property<DateTime?>("vm_restore_point_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("vm_restore_point_start_date");

                    b.Property<int?>("vm_restore_point_vm_id")
                        .HasColumnType("integer")
                        .HasColumnName("vm_restore_point_vm_id");

                    b.Property<DateTime?>("vm_start_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("vm_start_date");

                    b.HasKey("row_id", "section_id", "ReporterUid");

                    b.HasIndex("Timestamp");

                    b.HasIndex("ReporterUid");

                    b.HasIndex("backup_server_name", "DeleteTime");

                    b.ToTable("backup_billing", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.Reports.BackupInfrastructureAuditItem", b =>
                {
                    b.Property<long?>("event_id")
                        .HasColumnType("bigint")
                        .HasColumnName("event_id");

                    b.Property<Guid>("ReporterUid")
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<DateTime?>("DeleteTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("delete_time");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp");

                    b.Property<string>("backup_server")
                        .HasColumnType("text")
                        .HasColumnName("backup_server");

                    b.Property<int?>("ev_num")
                        .HasColumnType("integer")
                        .HasColumnName("ev_num");

                    b.Property<string>("event_description")
                        .HasColumnType("text")
                        .HasColumnName("event_description");

                    b.Property<string>("event_initiator")
                        .HasColumnType("text")
                        .HasColumnName("event_initiator");

                    b.Property<long?>("event_initiator_id")
                        .HasColumnType("bigint")
                        .HasColumnName("event_initiator_id");

                    b.Property<DateTime?>("event_time")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("event_time");

                    b.Property<int?>("object_id")
                        .HasColumnType("integer")
                        .HasColumnName("object_id");

                    b.Property<string>("object_name")
                        .HasColumnType("text")
                        .HasColumnName("object_name");

                    b.Property<short?>("object_type")
                        .HasColumnType("smallint")
                        .HasColumnName("object_type");

                    b.Property<Guid?>("row_id")
                        .HasColumnType("uuid")
                        .HasColumnName("row_id");

                    b.Property<short?>("section_id")
                        .HasColumnType("smallint")
                        .HasColumnName("section_id");

                    b.Property<string>("type_name")
                        .HasColumnType("text")
                        .HasColumnName("type_name");

                    b.HasKey("event_id", "ReporterUid");

                    b.HasIndex("event_initiator");

                    b.HasIndex("event_time");

                    b.HasIndex("object_name");

                    b.HasIndex("type_name");

                    b.HasIndex("backup_server", "DeleteTime");

                    b.ToTable("backup_infrastructure_audit", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.Reports.BackupObjectChangeTrackingItem", b =>
                {
                    b.Property<long?>("event_id")
                        .HasColumnType("bigint")
                        .HasColumnName("event_id");

                    b.Property<string>("property_name")
                        .HasColumnType("text")
                        .HasColumnName("property_name");

                    b.Property<Guid>("ReporterUid")
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<DateTime?>("DeleteTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("delete_time");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp");

                    b.Property<int?>("bs_id")
                        .HasColumnType("integer")
                        .HasColumnName("bs_id");

                    b.Property<string>("bs_name")
                        .HasColumnType("text")
                        .HasColumnName("bs_name");

                    b.Property<string>("current_value")
                        .HasColumnType("text")
                        .HasColumnName("current_value");

                    b.Property<string>("mod_initiator")
                        .HasColumnType("text")
                        .HasColumnName("mod_initiator");

                    b.Property<long?>("mod_initiator_id")
                        .HasColumnType("bigint")
                        .HasColumnName("mod_initiator_id");

                    b.Property<DateTime?>("mod_time")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("mod_time");

                    b.Property<int?>("object_id")
                        .HasColumnType("integer")
                        .HasColumnName("object_id");

                    b.Property<string>("object_name")
                        .HasColumnType("text")
                        .HasColumnName("object_name");

                    b.Property<string>("object_type")
                        .HasColumnType("text")
                        .HasColumnName("object_type");

                    b.Property<int?>("object_type_id")
                        .HasColumnType("integer")
                        .HasColumnName("object_type_id");

                    b.Property<string>("old_value")
                        .HasColumnType("text")
                        .HasColumnName("old_value");

                    b.Property<short?>("property_type")
                        .HasColumnType("smallint")
                        .HasColumnName("property_type");

                    b.Property<Guid?>("row_id")
                        .HasColumnType("uuid")
                        .HasColumnName("row_id");

                    b.Property<short?>("section_id")
                        .HasColumnType("smallint")
                        .HasColumnName("section_id");

                    b.HasKey("event_id", "property_name", "ReporterUid");

                    b.HasIndex("mod_initiator");

                    b.HasIndex("mod_time");

                    b.HasIndex("object_name");

                    b.HasIndex("object_type");

                    b.HasIndex("bs_name", "DeleteTime");

                    b.ToTable("backup_object_change_tracking", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.Reports.JobHistoryItem", b =>
                {
                    b.Property<Guid?>("job_session_uid")
                        .HasColumnType("uuid")
                        .HasColumnName("job_session_uid");

                    b.Property<int?>("section_id")
                        .HasColumnType("integer")
                        .HasColumnName("section_id");

                    b.Property<Guid?>("vm_uid")
                        .HasColumnType("uuid")
                        .HasColumnName("vm_uid");

                    b.Property<string>("source_name")
                        .HasColumnType("text")
                        .HasColumnName("source_name");

                    b.Property<Guid>("ReporterUid")
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<DateTime?>("DeleteTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("delete_time");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp");

                    b.Property<int?>("add_page_break")
                        .HasColumnType("integer")
                        .HasColumnName("add_page_break");

                    b.Property<long?>("backed_up_files")
                        .HasColumnType("bigint")
                        .HasColumnName("backed_up_files");

                    b.Property<string>("backup_type")
                        .HasColumnType("text")
                        .HasColumnName("backup_type");

                    b.Property<int?>("backup_vm_duration")
                        .HasColumnType("integer")
                        .HasColumnName("backup_vm_duration");

                    b.Property<DateTime?>("backup_vm_start_time")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("backup_vm_start_time");

                    b.Property<int?>("backuped_vms")
                        .HasColumnType("integer")
                        .HasColumnName("backuped_vms");

                    b.Property<long?>("bakup_full_size")
                        .HasColumnType("bigint")
                        .HasColumnName("bakup_full_size");

                    b.Property<long?>("bakup_processing_rate")
                        .HasColumnType("bigint")
                        .HasColumnName("bakup_processing_rate");

                    b.Property<long?>("bakup_source_size")
                        .HasColumnType("bigint")
                        .HasColumnName("bakup_source_size");

                    b.Property<long?>("bakup_transfered_size")
                        .HasColumnType("bigint")
                        .HasColumnName("bakup_transfered_size");

                    b.Property<long?>("bp_server_id")
                        .HasColumnType("bigint")
                        .HasColumnName("bp_server_id");

                    b.Property<string>("bs_name")
                        .HasColumnType("text")
                        .HasColumnName("bs_name");

                    b.Property<string>("bs_version")
                        .HasColumnType("text")
                        .HasColumnName("bs_version");

                    b.Property<string>("file_mask")
                        .HasColumnType("text")
                        .HasColumnName("file_mask");

                    b.Property<string>("file_share")
                        .HasColumnType("text")
                        .HasColumnName("file_share");

                    b.Property<int?>("full_vm_backup")
                        .HasColumnType("integer")
                        .HasColumnName("full_vm_backup");

                    b.Property<int?>("incr_vm_backup")
                        .HasColumnType("integer")
                        .HasColumnName("incr_vm_backup");

                    b.Property<bool?>("is_vapp")
                        .HasColumnType("boolean")
                        .HasColumnName("is_vapp");

                    b.Property<string>("job_name")
                        .HasColumnType("text")
                        .HasColumnName("job_name");

                    b.Property<string>("job_session_backup_type")
                        .HasColumnType("text")
                        .HasColumnName("job_session_backup_type");

                    b.Property<int?>("job_session_duration")
                        .HasColumnType("integer")
                        .HasColumnName("job_session_duration");

                    b.Property<DateTime?>("job_start_time")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("job_start_time");

                    b.Property<string>("job_status")
                        .HasColumnType("text")
                        .HasColumnName("job_status");

                    b.Property<int?>("job_type")
                        .HasColumnType("integer")
                        .HasColumnName("job_type");

                    b.Property<string>("job_type_name")
                        .HasColumnType("text")
                        .HasColumnName("job_type_name");

                    b.Property<Guid?>("job_uid")
                        .HasColumnType("uuid")
                        .HasColumnName("job_uid");

                    b.Property<string>("media_pool")
                        .HasColumnType("text")
                        .HasColumnName("media_pool");

                    b.Property<decimal?>("network_load")
                        .HasColumnType("numeric")
                        .HasColumnName("network_load");

                    b.Property<string>("object_processed")
                        .HasColumnType("text")
                        .HasColumnName("object_processed");

                    b.Property<Guid?>("parent_session_id")
                        .HasColumnType("uuid")
                        .HasColumnName("parent_session_id");

                    b.Property<string>("parent_vapp_name")
                        .HasColumnType("text")
                        .HasColumnName("parent_vapp_name");

                    b.Property<int?>("platform")
                        .HasColumnType("integer")
                        .HasColumnName("platform");

                    b.Property<long?>("processed_files")
                        .HasColumnType("bigint")
                        .HasColumnName("processed_files");

                    b.Property<long?>("processed_used_size")
                        .HasColumnType("bigint")
                        .HasColumnName("processed_used_size");

                    b.Property<long?>("processing_rate")
                        .HasColumnType("bigint")
                        .HasColumnName("processing_rate");

                    b.Property<decimal?>("proxy_load")
                        .HasColumnType("numeric")
                        .HasColumnName("proxy_load");

                    b.Property<long?>("read_size")
                        .HasColumnType("bigint")
                        .HasColumnName("read_size");

                    b.Property<string>("restore_point_type")
                        .HasColumnType("text")
                        .HasColumnName("restore_point_type");

                    b.Property<Guid?>("row_id")
                        .HasColumnType("uuid")
                        .HasColumnName("row_id");

                    b.Property<Guid?>("server_id")
                        .HasColumnType("uuid")
                        .HasColumnName("server_id");

                    b.Property<long?>("source_files")
                        .HasColumnType("bigint")
                        .HasColumnName("source_files");

                    b.Property<decimal?>("source_load")
                        .HasColumnType("numeric")
                        .HasColumnName("source_load");

                    b.Property<string>("src_transport_mode")
                        .HasColumnType("text")
                        .HasColumnName("src_transport_mode");

                    b.Property<decimal?>("successed_runs_percent")
                        .HasColumnType("numeric")
                        .HasColumnName("successed_runs_percent");

                    b.Property<int?>("successed_vm_backup")
                        .HasColumnType("integer")
                        .HasColumnName("successed_vm_backup");

                    b.Property<string>("tapes")
                        .HasColumnType("text")
                        .HasColumnName("tapes");

                    b.Property<decimal?>("target_load")
                        .HasColumnType("numeric")
                        .HasColumnName("target_load");

                    b.Property<string>("target_transport_mode")
                        .HasColumnType("text")
                        .HasColumnName("target_transport_mode");

                    b.Property<int?>("task_duration")
                        .HasColumnType("integer")
                        .HasColumnName("task_duration");

                    b.Property<DateTime?>("task_start_time")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("task_start_time");

                    b.Property<int?>("total_vm_backuped")
                        .HasColumnType("integer")
                        .HasColumnName("total_vm_backuped");

                    b.Property<long?>("transferred")
                        .HasColumnType("bigint")
                        .HasColumnName("transferred");

                    b.Property<string>("vm_name")
                        .HasColumnType("text")
                        .HasColumnName("vm_name");

                    b.HasKey("job_session_uid", "section_id", "vm_uid", "source_name", "ReporterUid");

                    b.HasIndex("job_name");

                    b.HasIndex("job_session_uid");

                    b.HasIndex("job_start_time");

                    b.HasIndex("job_status");

                    b.HasIndex("job_uid");

                    b.HasIndex("platform");

                    b.HasIndex("bs_name", "DeleteTime");

                    b.ToTable("job_history", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.Reports.WorkloadProtectionHistoryItem", b =>
                {
                    b.Property<Guid?>("session_task_uid")
                        .HasColumnType("uuid")
                        .HasColumnName("session_task_uid");

                    b.Property<Guid?>("vm_uid")
                        .HasColumnType("uuid")
                        .HasColumnName("vm_uid");

                    b.Property<Guid>("ReporterUid")
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<DateTime?>("DeleteTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("delete_time");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp");

                    b.Property<string>("backup_mode")
                        .HasColumnType("text")
                        .HasColumnName("backup_mode");

                    b.Property<string>("backup_status")
                        .HasColumnType("text")
                        .HasColumnName("backup_status");

                    b.Property<long?>("bp_server_id")
                        .HasColumnType("bigint")
                        .HasColumnName("bp_server_id");

                    b.Property<string>("bs_name")
                        .HasColumnType("text")
                        .HasColumnName("bs_name");

                    b.Property<string>("disk_excludes")
                        .HasColumnType("text")
                        .HasColumnName("disk_excludes");

                    b.Property<int?>("duration")
                        .HasColumnType("integer")
                        .HasColumnName("duration");

                    b.Property<DateTime?>("end_time")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("end_time");

                    b.Property<string>("ent_appl_server")
                        .HasColumnType("text")
                        .HasColumnName("ent_appl_server");

                    b.Property<string>("failure_message")
                        .HasColumnType("text")
                        .HasColumnName("failure_message");

                    b.Property<int?>("gfs_period_type")
                        .HasColumnType("integer")
                        .HasColumnName("gfs_period_type");

                    b.Property<DateTime?>("immutable_till_utc")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("immutable_till_utc");

                    b.Property<string>("job_name")
                        .HasColumnType("text")
                        .HasColumnName("job_name");

                    b.Property<string>("job_schedule_type")
                        .HasColumnType("text")
                        .HasColumnName("job_schedule_type");

                    b.Property<string>("job_type")
                        .HasColumnType("text")
                        .HasColumnName("job_type");

                    b.Property<int?>("job_type_id")
                        .HasColumnType("integer")
                        .HasColumnName("job_type_id");

                    b.Property<Guid?>("job_uid")
                        .HasColumnType("uuid")
                        .HasColumnName("job_uid");

                    b.Property<string>("platform")
                        .HasColumnType("text")
                        .HasColumnName("platform");

                    b.Property<string>("proxy")
                        .HasColumnType("text")
                        .HasColumnName("proxy");

                    b.Property<long?>("read_size")
                        .HasColumnType("bigint")
                        .HasColumnName("read_size");

                    b.Property<DateTime?>("removal_date_utc")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("removal_date_utc");

                    b.Property<Guid?>("row_id")
                        .HasColumnType("uuid")
                        .HasColumnName("row_id");

                    b.Property<int?>("rp_copies")
                        .HasColumnType("integer")
                        .HasColumnName("rp_copies");

                    b.Property<int?>("rp_number")
                        .HasColumnType("integer")
                        .HasColumnName("rp_number");

                    b.Property<long?>("rp_size")
                        .HasColumnType("bigint")
                        .HasColumnName("rp_size");

                    b.Property<int?>("section_id")
                        .HasColumnType("integer")
                        .HasColumnName("section_id");

                    b.Property<DateTime?>("start_time")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("start_time");

                    b.Property<string>("tapes")
                        .HasColumnType("text")
                        .HasColumnName("tapes");

                    b.Property<string>("target_name")
                        .HasColumnType("text")
                        .HasColumnName("target_name");

                    b.Property<string>("target_type")
                        .HasColumnType("text")
                        .HasColumnName("target_type");

                    b.Property<long?>("total_backup_size")
                        .HasColumnType("bigint")
                        .HasColumnName("total_backup_size");

                    b.Property<long?>("vm_id")
                        .HasColumnType("bigint")
                        .HasColumnName("vm_id");

                    b.Property<string>("vm_name")
                        .HasColumnType("text")
                        .HasColumnName("vm_name");

                    b.Property<string>("vm_type")
                        .HasColumnType("text")
                        .HasColumnName("vm_type");

                    b.HasKey("session_task_uid", "vm_uid", "ReporterUid");

                    b.HasIndex("backup_status");

                    b.HasIndex("end_time");

                    b.HasIndex("job_name");

                    b.HasIndex("job_type");

                    b.HasIndex("platform");

                    b.HasIndex("proxy");

                    b.HasIndex("start_time");

                    b.HasIndex("target_name");

                    b.HasIndex("bs_name", "DeleteTime");

                    b.ToTable("workload_protection_history", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.RepositoryMultiplierItem", b =>
                {
                    b.Property<Guid>("ReporterUid")
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<int>("ObjectId")
                        .HasColumnType("integer")
                        .HasColumnName("object_id");

                    b.Property<bool?>("CountArchiveCapacityTiers")
                        .HasColumnType("boolean")
                        .HasColumnName("count_archive_capacity_tiers");

                    b.Property<int>("Factor")
                        .HasColumnType("integer")
                        .HasColumnName("factor");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp");

                    b.Property<bool?>("UseGeneralFactor")
                        .HasColumnType("boolean")
                        .HasColumnName("use_general_factor");

                    b.HasKey("ReporterUid", "ObjectId");

                    b.ToTable("repository_multipliers", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.ViTreeItem", b =>
                {
                    b.Property<int>("ReporterObjectId")
                        .HasColumnType("integer")
                        .HasColumnName("reporter_object_id");

                    b.Property<string>("ObjectPath")
                        .HasColumnType("ltree")
                        .HasColumnName("object_path");

                    b.Property<long?>("MonitorEntityId")
                        .HasColumnType("bigint")
                        .HasColumnName("monitor_entity_id");

                    b.Property<int>("ObjectTypeId")
                        .HasColumnType("integer")
                        .HasColumnName("object_type_id");

                    b.Property<int>("ParentObjectId")
                        .HasColumnType("integer")
                        .HasColumnName("parent_object_id");

                    b.Property<int>("ParentTypeId")
                        .HasColumnType("integer")
                        .HasColumnName("parent_type_id");

                    b.Property<Guid>("ReporterUid")
                        .HasColumnType("uuid")
                        .HasColumnName("reporter_uid");

                    b.Property<int>("RootId")
                        .HasColumnType("integer")
                        .HasColumnName("root_id");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("timestamp");

                    b.Property<int>("TreeLevel")
                        .HasColumnType("integer")
                        .HasColumnName("tree_level");

                    b.Property<string>("TypePath")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("type_path");

                    b.Property<int?>("VcRootId")
                        .HasColumnType("integer")
                        .HasColumnName("vc_root_id");

                    b.HasKey("ReporterObjectId", "ObjectPath");

                    b.ToTable("vi_tree", "reporting_cache");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.JobEntity", b =>
                {
                    b.HasOne("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.TaskSessionEntity", "TaskSession")
                        .WithMany("Jobs")
                        .HasForeignKey("TaskSessionId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("TaskSession");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.JobSessionEntity", b =>
                {
                    b.HasOne("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.JobEntity", "Job")
                        .WithMany("JobSessions")
                        .HasForeignKey("JobId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Job");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.JobSessionEventEntity", b =>
                {
                    b.HasOne("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.JobSessionEntity", "JobSession")
                        .WithMany("Events")
                        .HasForeignKey("JobSessionId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("JobSession");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.TaskSessionEntity", b =>
                {
                    b.HasOne("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.TaskEntity", "Task")
                        .WithMany("TaskSessions")
                        .HasForeignKey("TaskId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Task");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.JobEntity", b =>
                {
                    b.Navigation("JobSessions");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.JobSessionEntity", b =>
                {
                    b.Navigation("Events");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.TaskEntity", b =>
                {
                    b.Navigation("TaskSessions");
                });

            modelBuilder.Entity("Cyleno.Reporter.CachingService.Repository.Entity.EventLog.TaskSessionEntity", b =>
                {
                    b.Navigation("Jobs");
                });
#pragma warning restore 612, 618
        }
    }
}
