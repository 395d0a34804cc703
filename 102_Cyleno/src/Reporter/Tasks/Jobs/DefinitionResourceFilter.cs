/*
 * Narrows a scheduled report's definition resources. For the report builder template, it reads the
 * report's stored "ReportID" parameter as a JSON array of tree items and keeps only the resources
 * whose definition type matches the selected section kind. Any other report's resources are
 * returned unchanged. A selection that mixes views and charts is logged as an error, sets the
 * session's warn state and yields an empty result.
 */
using JetBrains.Annotations;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog.Events;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder;

namespace Cyleno.Reporter.Tasks.Jobs;

internal static class DefinitionResourceFilter
{
   private static bool IsReportBuilder(System.Guid reportUid)
   {
      return reportUid == TemplateIdentities.ReportBuilderGuid;
   }

   public static async Task<ICollection<DefinitionResource>> Filter(int reportId, System.Guid reportUid,
      [LocalizationRequired(false)] string reportName,
      ICollection<DefinitionResource> resources, IScheduleTaskSession session, CancellationToken cancellationToken)
   {
      if (IsReportBuilder(reportUid))
      {
         ISet<TreeItemType> selectedSectionTypes =
            await GetSelectedSectionTypes(reportId, session, cancellationToken);

         if (selectedSectionTypes.Contains(TreeItemType.Views)
             && selectedSectionTypes.Contains(TreeItemType.Charts))
         {
            await session.AddSessionLogAsync(LogEventLevel.Error,
               $"Report Builder \"{reportName}\": Mixed report types are not supported.");
            await session.SetWarnStateAsync();

            return [];
         }

         // Maps each selected section to its definition type and takes the first view or chart. If
         // neither is selected, for example when the set is empty because the parameter was
         // missing, the result is default(DefinitionType).
         DefinitionType reportBuilderType = selectedSectionTypes
            .Select(t => t switch
            {
               TreeItemType.Views => DefinitionType.View,
               TreeItemType.Charts => DefinitionType.Chart,
               _ => DefinitionType.Unknown
            })
            .FirstOrDefault(t => t is DefinitionType.View or DefinitionType.Chart);

         return resources.Where(r => r.DefinitionType == reportBuilderType).ToArray();
      }

      return resources;
   }

   [ItemNotNull]
   public static async Task<ISet<TreeItemType>> GetSelectedSectionTypes(int reportId,
      IScheduleTaskSession session, CancellationToken cancellationToken)
   {
      ReporterDbContext ctx = new ReporterDbContext();

      // The context is disposed asynchronously once the query and deserialization have finished.
      await using (ctx)
      {
         // The projection runs before the report filter; both become a single database query.
         var sectionParams = await ctx.RsReportParameterValues.AsNoTracking()
            .Include(p => p.ExtensionItemParameter)
            .Select(p => new
            {
               p.RsReportId,
               p.Value,
               ParameterName = p.ExtensionItemParameter.Name
            })
            .Where(p => p.RsReportId == reportId)
            .ToListAsync(cancellationToken);

         // Matches the name case-insensitively. SingleOrDefault throws if two parameters of this
         // report match.
         var reportIdParam = sectionParams
            .SingleOrDefault(p => string.Equals(p.ParameterName, "ReportID", System.StringComparison.OrdinalIgnoreCase));

         if (reportIdParam == null)
         {
            await session.AddSessionLogErrorAsync("Cannot find the report parameter \"ReportID\"");

            return ImmutableHashSet<TreeItemType>.Empty;
         }

         // The parameter's value holds the serialized tree items. Repeated item types collapse
         // into one set entry.
         return JsonConvert.DeserializeObject<ReportTreeItem[]>(reportIdParam.Value)
            .Select(t => t.ItemType)
            .ToHashSet();
      }
   }
}
