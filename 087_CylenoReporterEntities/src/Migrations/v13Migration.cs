/*
 * Applies a one-way schema and data upgrade to the reporter database through raw SQL statements
 * that run in the order written in Up. Two flags in [common].[Setting] are raised with an
 * update-or-insert pattern, so each key ends with the value 'True' whether or not its row already
 * existed. In between, it widens the ObjectProperty ID column, renames one tape report parameter,
 * rewrites stored interval values ending in 'hour' to 'l24hours' for five report definitions
 * chosen by UID, and renames a tape status value inside stored values. The dashboard steps cut
 * TopN list counts of 10 to 5 and set three widget types to height 2. Down is empty, so a rollback
 * undoes none of these changes.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations;

[DbContext(typeof(ReporterDbContext))]
[Migration("20240604173538_v13Migration")]
public partial class v13Migration : Migration
{
	/// <inheritdoc />
	protected override void Up(MigrationBuilder migrationBuilder)
	{
		//placing this first even if alphabetically second because it's quickest to execute and so it's easiest to find any snafus with automated migration
		migrationBuilder.Sql(@"if EXISTS (select 1 from [common].[Setting] where [key] = 'ResetWhatsNewShown')
                update [common].[Setting] set [value] = 'True'
		            where [key] = 'ResetWhatsNewShown'
                else
	                insert into [common].[Setting] ([key], [value]) 
		                values ('ResetWhatsNewShown', 'True')");

		// The primary key is dropped first because SQL Server refuses to change the type of a
		// column that a constraint or its index depends on, so the ALTER COLUMN below would fail
		// while PK_ObjectProperties still exists. Dropping the constraint also removes its index.
		// Until the key is added back two statements later, ID is neither enforced as unique nor
		// indexed, so these three statements must stay together and in this order.
		migrationBuilder.Sql("ALTER TABLE [reporter].[ObjectProperty] DROP CONSTRAINT [PK_ObjectProperties]");
		// Widens ID to BIGINT so that new values can go past the int maximum of 2147483647.
		// Existing int values convert without change; for example, a row with ID 42 still has ID
		// 42 afterwards. Only the column type is changed here, and the key is restored by the next
		// statement.
		migrationBuilder.Sql("ALTER TABLE reporter.[ObjectProperty]ALTER COLUMN ID BIGINT");
		// Re-creates the key under the same name, PK_ObjectProperties, so anything that refers to
		// the constraint by name keeps working. NONCLUSTERED gives the key its own index, separate
		// from the order in which the table's rows are stored. The WITH list states the index
		// options explicitly. ONLINE = OFF means the table is locked while the index is built.
		// IGNORE_DUP_KEY = OFF means duplicate IDs make the statement fail instead of being
		// silently skipped.
		migrationBuilder.Sql(@"ALTER TABLE [reporter].[ObjectProperty] ADD  CONSTRAINT [PK_ObjectProperties] PRIMARY KEY NONCLUSTERED 
    				([ID] ASC) WITH (
				    PAD_INDEX = OFF, 
				    STATISTICS_NORECOMPUTE = OFF, 
				    SORT_IN_TEMPDB = OFF, 
				    IGNORE_DUP_KEY = OFF, 
				    ONLINE = OFF, 
				    ALLOW_ROW_LOCKS = ON, 
				    ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
		
		//TAPE PARAMS
		migrationBuilder.Sql(@"update [reporter].[ExtensionItemParameter]
					set ParamName = 'InstanceList'
					where ID in (
					select [e].[ID]
						from [reporter].[rs_ReportDefinition] as [d]
							join [reporter].[ExtensionItemParameter] as [e] 
								on ([d].[ID] = [e].[ExtensionItem])
						where 
							[ParamName] = 'ExcludeMask' and
							[UID] = 'd1eeb962-5c33-4a1d-b3d1-8b0ef2c4c8f1'
						)");

		//TIME INTERVALS PARAMS
		// InfrastructureLastBackups
		migrationBuilder.Sql(@"update [reporter].[rs_ReportParameterValue] set [Value] = 'l24hours'
            	  where [Value] like '%hour' and [ExtensionItemParameter] in (
                        select [p].[ID] from 
							[reporter].[ExtensionItemParameter] as [p] 
								join [reporter].[rs_ReportDefinition] as [d] on ([p].[ExtensionItem] = [d].[ID]) 
            	            where [d].[UID] = '71a64711-075d-4d2f-bb9b-c336a6fb9813' 
            	            and [p].[ParamName] = 'IntervalPeriod')");

		// VMs Not Backed Up
		migrationBuilder.Sql(@"update [reporter].[rs_ReportParameterValue] set [Value] = 'l24hours'
            	  where [Value] like '%hour' and [ExtensionItemParameter] in (
                        select [p].[ID] from 
							[reporter].[ExtensionItemParameter] as [p] 
								join [reporter].[rs_ReportDefinition] as [d] on ([p].[ExtensionItem] = [d].[ID]) 
            	            where [d].[UID] = '6cadf190-17cf-4d20-b87a-d236d6958124' 
            	            and [p].[ParamName] = 'PastPeriod')");

		// Backup Infrastructure / BackupCopy
		migrationBuilder.Sql(@"update [reporter].[rs_ReportParameterValue] set [Value] = 'l24hours'
            	  where [Value] like '%hour' and [ExtensionItemParameter] in (
                        select [p].[ID] from 
							[reporter].[ExtensionItemParameter] as [p] 
								join [reporter].[rs_ReportDefinition] as [d] on ([p].[ExtensionItem] = [d].[ID]) 
            	            where [d].[UID] = '51faac15-c516-49fd-b1b2-d0aa5e2163b5' 
            	            and [p].[ParamName] = 'Period')");

		// VMs Not Backed Up / BackupCopy
		migrationBuilder.Sql(@"update [reporter].[rs_ReportParameterValue] set [Value] = 'l24hours'
            	  where [Value] like '%hour' and [ExtensionItemParameter] in (
                        select [p].[ID] from 
							[reporter].[ExtensionItemParameter] as [p] 
								join [reporter].[rs_ReportDefinition] as [d] on ([p].[ExtensionItem] = [d].[ID]) 
            	            where [d].[UID] = '692046dd-e113-4506-904f-da4d7da07cb0' 
            	            and [p].[ParamName] = 'Period')");

		// Backup Jobs Activity
		migrationBuilder.Sql(@"update [reporter].[rs_ReportParameterValue] set [Value] = 'l24hours'
            	  where [Value] like '%hour' and [ExtensionItemParameter] in (
                        select [p].[ID] from 
							[reporter].[ExtensionItemParameter] as [p] 
								join [reporter].[rs_ReportDefinition] as [d] on ([p].[ExtensionItem] = [d].[ID]) 
            	            where [d].[UID] = '7962844d-db6c-4d29-8b6e-4e0f7db0785f' 
            	            and [p].[ParamName] = 'IntervalPeriod')");

		// TapeStatus NeverToExpire -> NoExpiration
		migrationBuilder.Sql(@"
				update [reporter].[rs_ReportParameterValue] set [Value] = REPLACE([Value], 'Never to expire', 'No Expiration')
            	where [ExtensionItemParameter] in (
            	    select [p].[ID] from 
            	    	[reporter].[ExtensionItemParameter] as [p] 
						join [reporter].[rs_ReportDefinition] as [d] on ([p].[ExtensionItem] = [d].[ID]) 
            	            where [d].[UID] = 'eed00cab-aef9-4c53-89f5-f86c50d8f6fb' 
            	            and [p].[ParamName] = 'TapeStatus')");

		
		//DASHBOARDS
		//Change 10 into 5 in list counts
		migrationBuilder.Sql(@"update v
					set v.[Value] = '5'
					from [reporter].[DashboardWidgetParameterValue] v
						join [reporter].[ExtensionItemParameter] e on (v.[ExtensionItemParameter] = e.[ID])
						join [reporter].[DashboardWidget] w on (v.[DashboardWidget] = w.[ID])
						join [reporter].[Dashboard] d on (w.[Dashboard] = d.[ID])
						where 
							e.[ParamName] = 'TopN' 
							and v.[Value] = '10'
							and (d.[ExtApplicationId] is not null or d.[IsSystem] = 1)");
		//just raised heights of exist widget on existing dashBoards ( + check if these dashBoards are default )
		migrationBuilder.Sql(@"update l
					set l.[Height] = '2'
					from [reporter].[DashboardWidgetLayout] l
						join [reporter].[DashboardWidget] w on (l.[WidgetId] = w.[ID])
						join [reporter].[ExtensionItemWidget] e on (e.[ID] = w.[ExtensionItemWidget])
						join [reporter].[Dashboard] d on (w.[Dashboard] = d.[ID])
						where (e.[Name] = 'RepositoriesFreeSpace' 
							or e.[Name] = 'RepositoriesUsage' 
							or e.[Name] = 'ProxyUsage'
							) and d.[ExtApplicationId] is not null");

		//try manually add settings for migration server dashBoards
		migrationBuilder.Sql(@"if EXISTS (select 1 from [common].[Setting] where [key] = 'ReporterServerUpdateExtAppDashboards')
                update [common].[Setting] set [value] = 'True'
		            where [key] = 'ReporterServerUpdateExtAppDashboards'
                else
	                insert into [common].[Setting] ([key], [value]) 
		                values ('ReporterServerUpdateExtAppDashboards', 'True')");
	}

	/// <inheritdoc />
	protected override void Down(MigrationBuilder migrationBuilder)
	{
	}
}
