/*
 * Applies a database upgrade for the reporter schema, registered for ReporterDbContext. It does
 * this by queuing raw T-SQL batches that Entity Framework Core runs in the order they are added.
 * Most batches find stored report parameter values by joining ExtensionItemParameter to
 * rs_ReportDefinition on a fixed definition UID plus a ParamName, then rewrite those values in
 * place. Other batches seed a user, rename misspelled names, fill defaults, flag dashboards, add
 * settings and remap job lists. The batches share no variables; each declares its own, so one
 * batch can change without touching the others.
 */
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
	[DbContext(typeof(ReporterDbContext))]
	[Migration("20210525105714_UpgradeParameters12_Migration")]
	public partial class UpgradeParameters12_Migration : Migration
	{
		/// <summary>
		/// Each Sql call adds one operation, and later batches can rely on earlier ones having run.
		/// For example, the JobType lists are extended before any job-list remapping reads JobType
		/// values.
		/// </summary>
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			// The NOT EXISTS guard makes the seed idempotent: if a matching Administrator row with
			// empty domain, null SID and RoleType 1 already exists, nothing is inserted. The
			// insert does not set SID, so the guard finds the new row on a later run only if that
			// column ends up null.
			migrationBuilder.Sql(@"
				IF NOT EXISTS (SELECT * FROM [common].[User] WHERE [Name]='Administrator' AND [Domain]='' AND [SID] is null AND [RoleType]=1)
				BEGIN
					insert into [common].[User]
						([Name], [Domain], [DisplayName], [RoleType])
						values ('Administrator', '', 'Administrator', 1);
				END");

			// Overwrites the SortBy value of every report built from this definition, whatever it
			// held before. The subquery limits the update to parameter IDs of that one definition,
			// so reports of other definitions with a SortBy parameter are untouched.
			migrationBuilder.Sql(@"
            update [reporter].[rs_ReportParameterValue] set [Value] = 'Last Active'
	            where [ExtensionItemParameter] in (
		            select [p].[ID] from [reporter].[ExtensionItemParameter] as [p] join [reporter].[rs_ReportDefinition] as [d] on ([p].[ExtensionItem] = [d].[ID]) 
			            where [d].[UID] = '087f9ed9-a864-40db-b997-c3a455d72e71' 
			            and [p].[ParamName] = 'SortBy')");

			// Two updates in one batch rename 'Datasores' to 'Datastores', first in dataset names
			// and then in parameter names. Rows already holding the correct spelling do not match
			// the where clauses, so a rerun changes nothing.
			migrationBuilder.Sql(@"
                update [reporter].[ReportDataSets] set [DataSetName] = 'Datastores' where [DataSetName] = 'Datasores'
                update [reporter].[ExtensionItemParameter] set [ParamName] = 'Datastores' where [ParamName] = 'Datasores'");

			// Only null vCpusPerCore entries receive the value 4; settings that already hold any
			// value, including zero, are left as they are.
			migrationBuilder.Sql(@"update [reporter].[utbl_CP_Settings] set [vCpusPerCore] = 4 where [vCpusPerCore] is null");

			// Lowercases every Period_Type value for reports of this definition; values that are
			// already lowercase are rewritten unchanged.
			migrationBuilder.Sql(@"
            update [reporter].[rs_ReportParameterValue] set [Value] = lower([Value])
                where [ExtensionItemParameter] in (
                    select [p].[ID] from [reporter].[ExtensionItemParameter] as [p] join [reporter].[rs_ReportDefinition] as [d] on ([p].[ExtensionItem] = [d].[ID]) 
                        where [d].[UID] = '1c212ef8-025e-4c2e-96c8-f03bb8f6f303'
                        and [p].[ParamName] = 'Period_Type')");

			// The case expression changes only the exact value 'bvOject' to 'bvObject'. Every
			// other TreeFilter value of this definition is still updated, but with its own value,
			// so the net effect is limited to that one spelling.
			migrationBuilder.Sql(@"
            update [reporter].[rs_ReportParameterValue] set [Value] = 
	            case 
		            when [Value] = 'bvOject' then 'bvObject' 
		            else [Value] 
	            end
                where [ExtensionItemParameter] in (
                    select [p].[ID] from [reporter].[ExtensionItemParameter] as [p] 
			            join [reporter].[rs_ReportDefinition] as [d] on ([p].[ExtensionItem] = [d].[ID]) 
			            	where [d].[UID] = '4bdcbb33-caf4-4abe-81cd-bc835e4a540d'
			            	and [p].[ParamName] = 'TreeFilter')");

			// Any dashboard with a non-null SampleSignature becomes a system dashboard; dashboards
			// with a null signature keep their current IsSystem flag.
			migrationBuilder.Sql(@"
				update [reporter].[Dashboard] set [IsSystem] = 1 where [SampleSignature] is not null");

			// The identity column num numbers the collected JobType values 1..n, and the loop
			// walks them by @counter until no row has that number. For each value, the comma list
			// is split into @updatedValues, and 1001 is appended when 1 is present and 1002 when 2
			// is present, unless they are already there. The list is then rejoined by coalesce
			// concatenation, which avoids a leading comma, and written back. For example, '1,3'
			// becomes '1,3,1001'. Clearing @updatedValues at the end of each pass keeps numbers
			// from one row out of the next.
			migrationBuilder.Sql(@"
			declare @counter int = 1;
			declare @updatedValues table([value] int);
			declare @jobTypeParams table([num] int identity, [id] int, [value] nvarchar(max));

			insert into @jobTypeParams ([id], [value]) 
			select [v].[ID], [v].[Value] from [reporter].[rs_ReportParameterValue] as [v]
				join [reporter].[ExtensionItemParameter] as [p] on ([v].[ExtensionItemParameter] = [p].[ID])
				join [reporter].[rs_ReportDefinition] as [d] on ([p].[ExtensionItem] = [d].[ID])
				where [p].[ParamName] = 'JobType' 
					and [d].[UID] = '1805e89f-3e7f-445c-936e-ca284deda413'

			while (exists (select 1 from @jobTypeParams where [num] = @counter))
			begin
					
				declare @update_valueId int;
				declare @update_value varchar(max);

				select @update_valueId = [id], @update_value = [value] 
					from @jobTypeParams 
						where [num] = @counter

				insert into @updatedValues select [value] 
					from [reportpack].[rsrp_Common_StringToTable](@update_value, ',')

				if (exists (select 1 from @updatedValues where [value] = 1) and not 
					exists (select 1 from @updatedValues where [value] = 1001))
					insert into @updatedValues values (1001)

				if (exists (select 1 from @updatedValues where [value] = 2) and not 
					exists (select 1 from @updatedValues where [value] = 1002))
					insert into @updatedValues values (1002)

				declare @result varchar(max) = null;
				select @result = coalesce(@result + ',' + CAST([value] as varchar),  CAST([value] as varchar)) from @updatedValues 

				update [reporter].[rs_ReportParameterValue] set [Value] = @result where [ID] = @update_valueId
				delete from @updatedValues

				set @counter = @counter + 1;
			end");

			// The two settings rows are added only if at least one report exists for this
			// definition. The insert has no column list, so it depends on common.Setting taking
			// exactly these two values per row, in this column order.
			migrationBuilder.Sql(@"
            if exists(
				select 1 from [reporter].[rs_ReportDefinition]
				inner join [reporter].[rs_Report] 
					on ([rs_ReportDefinition].[ID] = [rs_Report].[rs_ReportDefinition])
				where [UID] = '1d726c88-a210-41ed-8268-2c8f97cbcf08'
            )
			begin
				insert into [common].[Setting] 
					values ('ReporterServerUpdateBuilderJson', 'true'),
						   ('ReporterServerUpdateBuilderSections', 'true')
			end");

			// The nested replace calls run from the innermost out: '26' to '1', then '25' to '3',
			// '27' to '4' and '30' to '5'. For example, '26,30' becomes '1,5'. All ProtectionType
			// values of this definition are passed through, and values holding none of these
			// substrings stay the same.
			migrationBuilder.Sql(@"
			update [reporter].[rs_ReportParameterValue] 
	            set [Value] = replace(replace(replace(replace([Value], '26', '1'), '25', '3'), '27', '4'), '30', '5')
	            where [ExtensionItemParameter] in (
		            select [p].[ID] from [reporter].[ExtensionItemParameter] as [p] 
	            	join [reporter].[rs_ReportDefinition] as [d] on ([p].[ExtensionItem] = [d].[ID]) 
	            	where [d].[UID] = 'd1eeb962-5c33-4a1d-b3d1-8b0ef2c4c8f1' and [p].[ParamName] = 'ProtectionType')");

			// Only rows that hold the exact capitalized form are rewritten. Other SortBy values of
			// this definition stay as they are.
			migrationBuilder.Sql(@"
			update [reporter].[rs_ReportParameterValue] set [Value] = 'Date of export' 
				where [ExtensionItemParameter] in (select [e].[ID] from [reporter].[rs_ReportDefinition] as [d]
					join [reporter].[ExtensionItemParameter] as [e] on ([e].[ExtensionItem] = [d].[ID])
					where [UID] = '1ad8d011-fe59-435a-aa49-d96a42520241' and [e].[ParamName] = 'SortBy')
				and [Value] = 'Date of Export'");

			// Like the previous batch, but for the TapeStatus parameter of another definition.
			// Only rows holding the exact capitalized form 'Never to Expire' are rewritten.
			migrationBuilder.Sql(@"
			update [reporter].[rs_ReportParameterValue] set [Value] = 'Never to expire' 
				where [ExtensionItemParameter] in (select [e].[ID] from [reporter].[rs_ReportDefinition] as [d]
					join [reporter].[ExtensionItemParameter] as [e] on ([e].[ExtensionItem] = [d].[ID])
					where [UID] = 'eed00cab-aef9-4c53-89f5-f86c50d8f6fb' and [e].[ParamName] = 'TapeStatus')
				and [Value] = 'Never to Expire'");

			// The first select scans this definition's parameters once and assigns each variable
			// only from the row whose name matches. The else branch keeps the earlier value, so
			// both IDs survive the scan. Reports go into @reports with an identity idx, and the
			// loop runs from the min to the max idx, skipped entirely when there are no reports.
			// For each report, a JobIds value is converted only if it contains no '|' and is not
			// '-1'. This skips values already holding pairs, so a rerun does not convert them
			// again. Its GUIDs are split out and matched against the rows returned by
			// rsrp_Backup_GetJobList, whose Id text is cut at the first '|' and converted to a
			// uniqueidentifier. The full Id strings of the matches are joined with commas. For
			// example, source A with a returned row 'A|7' gives 'A|7'. If nothing matches,
			// @new_value stays null and that null is written.
			migrationBuilder.Sql(@"
			declare @ScopeParameter int;
			declare @FailoverPlansParameter int;

			select 
			  @ScopeParameter = case  
				when [ExtensionItemParameter].[ParamName] = 'RootIDsXml' then [ExtensionItemParameter].[ID]
				else @ScopeParameter
			end
			, @FailoverPlansParameter = case 
				when [ExtensionItemParameter].[ParamName] = 'JobIds' then [ExtensionItemParameter].[ID]
				else @FailoverPlansParameter
			end
				from [reporter].[ExtensionItemParameter] 
					join [reporter].[rs_ReportDefinition] 
					on ([ExtensionItemParameter].[ExtensionItem] = [rs_ReportDefinition].[ID])
				where [rs_ReportDefinition].[UID] = 'eb2bbcad-0541-455c-91cd-3652bfaa0cd2'

			declare @reports table([Id] int, [idx] int identity)
			insert into @reports ([Id]) select [rs_Report].[ID]
				from [reporter].[rs_Report]
					join [reporter].[rs_ReportDefinition] 
					on ([rs_Report].[rs_ReportDefinition] = [rs_ReportDefinition].[ID])
				where [UID] = 'eb2bbcad-0541-455c-91cd-3652bfaa0cd2'

			declare @reports_last int = 0;
			declare @reports_curr int = 0;
			select @reports_last = max([idx]) from @reports
			select @reports_curr = min([idx]) from @reports

			if (exists(select 1 from @reports))
			begin
				
				declare @source_values table(Id uniqueidentifier);
				declare @values_with_servers table([Id] nvarchar(max), [Value] nvarchar(max))

				while (@reports_curr <= @reports_last)
				begin

					declare @reportId int;
					declare @scopeValue nvarchar(max);
					declare @updateValue nvarchar(max);

					select @reportId = [Id] from @reports where [idx] = @reports_curr

					select   
						 @scopeValue = case  
							when [ExtensionItemParameter] = @ScopeParameter then [Value]
							else @scopeValue
						end
						, @updateValue = case 
							when [ExtensionItemParameter] = @FailoverPlansParameter then [Value]
							else @updateValue
						end
					from [reporter].[rs_ReportParameterValue] 
						where [rs_Report] = @reportId

					delete from @source_values
					delete from @values_with_servers

					if (charindex('|', @updateValue) = 0 and @updateValue <> '-1')
					begin
						insert into @source_values ([Id]) select [value]
							from [reportpack].[rsrp_Common_StringToTable](@updateValue, ',')

						insert into @values_with_servers ([Id], [Value])
							exec [reportpack].[rsrp_Backup_GetJobList]
							  @Scope = @scopeValue
							, @JobType = 9
							, @WithoutDeleted = 0
							, @DontConsiderRepos = 1
							, @IncludeSrvIdToList = 1

						declare @new_value varchar(max) = null;
						select @new_value = COALESCE(@new_value + ',' + [key], [key])
							from 
							   (select 
									[key]   = [v].[Id]
								  , [JobId] = convert(uniqueidentifier, left([v].[Id], charindex('|', [v].[Id]) - 1))
								from 
									@values_with_servers [v]) as [new_val]
								inner join @source_values as [sou_val] on ([new_val].[JobId] = [sou_val].[Id])
					
						update [reporter].[rs_ReportParameterValue] set [Value] = @new_value 
							where [rs_Report] = @reportId and [ExtensionItemParameter] = @FailoverPlansParameter
					end

					set @reports_curr = @reports_curr + 1
				end
			end
			GO");

			// The layout follows the JobIds remapping, applied here to ExcludeJobs and looking up
			// three parameter IDs in a single scan. The job type list passed to
			// rsrp_Backup_GetJobList depends on IncludeAgentJobs: when that value casts to bit 1,
			// the list is '1,2,14,15', otherwise '1,2'. The report's own JobType value is passed
			// as well, with an empty scope. Values that contain '|' or equal '-1' are skipped.
			// Unlike the JobIds batch, isnull stores an empty string when no returned job matches
			// the excluded GUIDs.
			migrationBuilder.Sql(@"
			declare @IncludeAgentJobsParameter int;
			declare @ExcludeJobsParameter int;
			declare @JobTypesParameter int;

			select 
			  @IncludeAgentJobsParameter = case  
				when [ExtensionItemParameter].[ParamName] = 'IncludeAgentJobs' then [ExtensionItemParameter].[ID]
				else @IncludeAgentJobsParameter
			end
			, @ExcludeJobsParameter = case 
				when [ExtensionItemParameter].[ParamName] = 'ExcludeJobs' then [ExtensionItemParameter].[ID]
				else @ExcludeJobsParameter
			end
			, @JobTypesParameter = case 
				when [ExtensionItemParameter].[ParamName] = 'JobType' then [ExtensionItemParameter].[ID]
				else @JobTypesParameter
			end
				from [reporter].[ExtensionItemParameter] 
					join [reporter].[rs_ReportDefinition] 
					on ([ExtensionItemParameter].[ExtensionItem] = [rs_ReportDefinition].[ID])
				where [rs_ReportDefinition].[UID] = '32a43aef-6d3f-4bfc-a721-377ef6c93870'

			declare @reports table([Id] int, [idx] int identity)
			insert into @reports ([Id]) select [rs_Report].[ID]
				from [reporter].[rs_Report]
					join [reporter].[rs_ReportDefinition] 
					on ([rs_Report].[rs_ReportDefinition] = [rs_ReportDefinition].[ID])
				where [UID] = '32a43aef-6d3f-4bfc-a721-377ef6c93870'

			declare @reports_last int = 0;
			declare @reports_curr int = 0;
			select @reports_last = max([idx]) from @reports
			select @reports_curr = min([idx]) from @reports

			if (exists(select 1 from @reports))
			begin
				
				declare @source_values table(Id uniqueidentifier);
				declare @values_with_servers table([Id] nvarchar(max), [Value] nvarchar(max))

				while (@reports_curr <= @reports_last)
				begin

					declare @reportId int;
					declare @IncludeAgentJobs nvarchar(max);
					declare @ExcludeJobs nvarchar(max);
					declare @JobTypes nvarchar(max);

					select @reportId = [Id] from @reports where [idx] = @reports_curr

					select   
						 @IncludeAgentJobs = case  
							when [ExtensionItemParameter] = @IncludeAgentJobsParameter then [Value]
							else @IncludeAgentJobs
						end
						, @ExcludeJobs = case 
							when [ExtensionItemParameter] = @ExcludeJobsParameter then [Value]
							else @ExcludeJobs
						end
						, @JobTypes = case 
							when [ExtensionItemParameter] = @JobTypesParameter then [Value]
							else @JobTypes
						end
					from [reporter].[rs_ReportParameterValue] 
						where [rs_Report] = @reportId

					delete from @source_values
					delete from @values_with_servers

					if (charindex('|', @ExcludeJobs) = 0 and @ExcludeJobs <> '-1')
					begin
						insert into @source_values ([Id]) select [value]
							from [reportpack].[rsrp_Common_StringToTable](@ExcludeJobs, ',')

						declare @JobTypeList varchar( 200 ) = case 
							when cast( @IncludeAgentJobs as bit ) = 1 then '1,2,14,15' else '1,2' end;
				
						insert into @values_with_servers
						exec reportpack.rsrp_Backup_GetJobList 
							  @Scope = ''
							, @JobTypes = @JobTypes
							, @IncludeSrvIdToList = 1
							, @JobTypeList = @JobTypeList;

						declare @new_value varchar(max) = null;
						select @new_value = COALESCE(@new_value + ',' + [key], [key])
							from 
							   (select 
									[key]   = [v].[Id]
								  , [JobId] = convert(uniqueidentifier, left([v].[Id], charindex('|', [v].[Id]) - 1))
								from 
									@values_with_servers [v]) as [new_val]
								inner join @source_values as [sou_val] on ([new_val].[JobId] = [sou_val].[Id])
					
					
						update [reporter].[rs_ReportParameterValue] set [Value] = isnull(@new_value, '') 
							where [rs_Report] = @reportId and [ExtensionItemParameter] = @ExcludeJobsParameter
							
					end

					set @reports_curr = @reports_curr + 1
				end
			end
			GO");

			// The same ExcludeJobs remapping as the previous batch, for another definition, but
			// with the fixed type list '1,2,8'. The JobType value is translated before the call,
			// and the order of the replace calls matters. Replacing '2' with '1' first and then
			// '3' with '2' maps an original 2 to 1 and an original 3 to 2; for example, '2,3'
			// becomes '1,2'. Run the other way round, an original 3 would end as 1.
			migrationBuilder.Sql(@"
			declare @ExcludeJobsParameter int;
			declare @JobTypesParameter int;

			select 
			  @ExcludeJobsParameter = case 
				when [ExtensionItemParameter].[ParamName] = 'ExcludeJobs' then [ExtensionItemParameter].[ID]
				else @ExcludeJobsParameter
			end
			, @JobTypesParameter = case 
				when [ExtensionItemParameter].[ParamName] = 'JobType' then [ExtensionItemParameter].[ID]
				else @JobTypesParameter
			end
				from [reporter].[ExtensionItemParameter] 
					join [reporter].[rs_ReportDefinition] 
					on ([ExtensionItemParameter].[ExtensionItem] = [rs_ReportDefinition].[ID])
				where [rs_ReportDefinition].[UID] = '8a56d84f-1790-4f54-ab20-2e0bfdefa16b'

			declare @reports table([Id] int, [idx] int identity)
			insert into @reports ([Id]) select [rs_Report].[ID]
				from [reporter].[rs_Report]
					join [reporter].[rs_ReportDefinition] 
					on ([rs_Report].[rs_ReportDefinition] = [rs_ReportDefinition].[ID])
				where [UID] = '8a56d84f-1790-4f54-ab20-2e0bfdefa16b'

			declare @reports_last int = 0;
			declare @reports_curr int = 0;
			select @reports_last = max([idx]) from @reports
			select @reports_curr = min([idx]) from @reports

			if (exists(select 1 from @reports))
			begin
				
				declare @source_values table(Id uniqueidentifier);
				declare @values_with_servers table([Id] nvarchar(max), [Value] nvarchar(max))

				while (@reports_curr <= @reports_last)
				begin

					declare @reportId int;
					declare @ExcludeJobs nvarchar(max);
					declare @JobTypes nvarchar(max);

					select @reportId = [Id] from @reports where [idx] = @reports_curr

					select   
						  @ExcludeJobs = case 
							when [ExtensionItemParameter] = @ExcludeJobsParameter then [Value]
							else @ExcludeJobs
						end
						, @JobTypes = case 
							when [ExtensionItemParameter] = @JobTypesParameter then [Value]
							else @JobTypes
						end
					from [reporter].[rs_ReportParameterValue] 
						where [rs_Report] = @reportId

					delete from @source_values
					delete from @values_with_servers

					if (charindex('|', @ExcludeJobs) = 0 and @ExcludeJobs <> '-1')
					begin
						insert into @source_values ([Id]) select [value]
							from [reportpack].[rsrp_Common_StringToTable](@ExcludeJobs, ',')

						declare @jt nvarchar(100) 
						set @jt = @JobTypes          
						set @jt = replace(replace(@jt, '2', '1'), '3', '2')    
				
						insert into @values_with_servers
						exec reportpack.rsrp_Backup_GetJobList 
								  @Scope = ''
								, @JobTypes = @jt
								, @IncludeSrvIdToList = 1
								, @JobTypeList = '1,2,8';

						declare @new_value varchar(max) = null;
						select @new_value = COALESCE(@new_value + ',' + [key], [key])
							from 
							   (select 
									[key]   = [v].[Id]
								  , [JobId] = convert(uniqueidentifier, left([v].[Id], charindex('|', [v].[Id]) - 1))
								from 
									@values_with_servers [v]) as [new_val]
								inner join @source_values as [sou_val] on ([new_val].[JobId] = [sou_val].[Id])
					
						update [reporter].[rs_ReportParameterValue] set [Value] = isnull(@new_value, '') 
							where [rs_Report] = @reportId and [ExtensionItemParameter] = @ExcludeJobsParameter
					end

					set @reports_curr = @reports_curr + 1
				end
			end
			GO");

			// Runs only if some report of this definition has a JobList value that is neither '-1'
			// nor null. Each comma item is split again on '|'. The part that matches the LIKE
			// pattern built from the zero GUID template, where each '0' becomes '[0-Z]', is taken
			// as uid. The numeric part is taken as bp_server_id, and grouping by item id lets max
			// pick both whatever their order. Matching child jobs on uid and server yields
			// parent_job_id. Per value ID, FOR XML PATH builds ',server|parent' pairs and stuff
			// drops the first comma. For example, server 5 with parents 10 and 11 gives
			// '5|10,5|11'. Values with no matching child job are absent from #new_rs_value and
			// keep their old text.
			migrationBuilder.Sql(@"
			declare
				@ReportId int
				,@ParameterId int
			;

			set @ReportId = (select ID from reporter.rs_ReportDefinition where UID = 'ffefe90f-9ef1-40d7-ae78-11386974bfed')
			;

			set @ParameterId = (select ID from reporter.ExtensionItemParameter where ExtensionItem = @ReportId and ParamName = 'JobList')
			;

			if exists (
				select top(1) 1
				from reporter.rs_ReportParameterValue rpv
					join reporter.rs_Report r on rpv.rs_Report = r.ID
				where r.rs_ReportDefinition = @ReportId
					and rpv.ExtensionItemParameter = @ParameterId
					and rpv.[Value] <> '-1'
					and rpv.[Value] is not null
			)
			begin
				select rpv.ID
					,rpv.rs_Report
					,s.[uid]
					,s.bp_server_id
				into #old_selected_jobs
				from reporter.rs_ReportParameterValue rpv
					join reporter.rs_Report r on rpv.rs_Report = r.ID
					outer apply (
						select
							cast(max(case when det.[value] like replace('00000000-0000-0000-0000-000000000000', '0', '[0-Z]') then det.[value] else null end) as uniqueidentifier) as [uid]
							,cast(max(case when isnumeric(det.[value]) = 1 then det.[value] else null end) as bigint) as bp_server_id
						from reportpack.rsrp_Common_StringToTable(rpv.[Value],',') i
							cross apply reportpack.rsrp_Common_StringToTable(i.value, '|') det
						group by i.id
					) s
				where r.rs_ReportDefinition = @ReportId
					and rpv.ExtensionItemParameter = @ParameterId
					and rpv.[Value] <> '-1'
					and rpv.[Value] is not null
				;

				select distinct
					osj.ID
					,osj.rs_Report
					,cj.parent_job_id
					,cj.bp_server_id
				into #new_selected_jobs
				from #old_selected_jobs osj
					join monitor.BpChildJob cj on osj.[uid] = cj.[uid] and osj.bp_server_id = cj.bp_server_id
				;

				if exists (select 1 from #new_selected_jobs)
				begin
					select nsj.ID
						,stuff(
							(
								select ',' + cast(bp_server_id as nvarchar(50)) + '|' + cast(parent_job_id as nvarchar(50))
								from #new_selected_jobs nsjs
								where nsj.ID = nsjs.ID
								for xml path (''), type
							).value('.', 'nvarchar(max)'), 1 , 1, ''
						) as new_value
					into #new_rs_value
					from #new_selected_jobs nsj
					group by nsj.ID
					;

					update rpv
					set rpv.[Value] = nrv.new_value
					from reporter.rs_ReportParameterValue rpv
						join #new_rs_value nrv on rpv.ID = nrv.ID
					;
				end
				;
			end
			;
			");

			// Picks the reporter object mapped to a monitor entity of type 32765. It then replaces
			// its node tag '<id>N</id>' with '<id>1002</id>' in values of parameters whose type
			// name or behavior contains 'BackupVITree'. If no mapping is found, the variable stays
			// null and concat treats it as empty, so the pattern becomes '<id></id>'. Only that
			// exact tag text is replaced, wherever it occurs.
			migrationBuilder.Sql(@"
			declare @BackupInfrastructureId int;

			select @BackupInfrastructureId = m.[ReporterObjectID] 
			from [reporter].[ReporterMonitorMapping] m 
				join [monitor].[Entity] e on m.[MonitorObjectID] = e.id
			where e.[type] = 32765

			declare @OldNodeId nvarchar(max) = concat ('<id>', @BackupInfrastructureId, '</id>')
			declare @NewNodeId nvarchar(max) = '<id>1002</id>'

			update [reporter].[rs_ReportParameterValue] set [Value] = replace([Value], @OldNodeId, @NewNodeId) 
			where ExtensionItemParameter in (
				select p.ID from [reporter].[ExtensionItemParameter] p 
					join [reporter].[ExtensionParameterType] t on p.[ExtensionParameterType] = t.[ID]
				where t.[Name] like '%BackupVITree%' 
				   or t.[Behavior] like '%BackupVITree%')
			");
		}
	}
}
