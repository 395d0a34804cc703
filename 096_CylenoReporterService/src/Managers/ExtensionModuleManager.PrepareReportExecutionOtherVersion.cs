/*
 * Fills in the default value of the backup-tree parameter before a report runs. It finds the
 * parameter info whose type behavior or name is BackupVITree and the template with the matching
 * ID. It then looks up the external application's entity through ExtAppAuth and the reporter
 * object mapped to that entity. The converter turns that object's ID into the parameter's default.
 * With no such parameter nothing happens; a missing template, application or mapping throws
 * ObjectNotFoundException with 404.
 */
using Autofac;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Permissions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Service.Utilities.Converters;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Utilities;
using BackupType = Cyleno.Reporter.Shared.Infos.BackupType;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class ExtensionModuleManager : IExtensionModuleManager
    {
        /// <summary>
        /// The result is written into an element of parameterTemplatesInfos in place, so the caller
        /// sees it through its own array.
        /// </summary>
        public async Task PrepareReportExecution(Guid extAppUid, ExtensionItemParameterInfo[]? parameterTemplatesInfos, ExtensionItemParameter[]? parameterTemplates, CancellationToken cancellationToken)
        {
            // Either behavior or name may match, ignoring case; a null info array yields null and
            // skips all work.
            var backupParameter = parameterTemplatesInfos?.FirstOrDefault(p => string.Equals(p.ExtensionParameterType.Behavior, nameof(ExtensionParameterTypeBehavior.BackupVITree), StringComparison.InvariantCultureIgnoreCase) ||
                                                                              string.Equals(p.ExtensionParameterType.Name, nameof(ExtensionParameterTypeBehavior.BackupVITree), StringComparison.InvariantCultureIgnoreCase));

            if (backupParameter != null)
            {
                // When several templates share the ID, the first one wins.
                var backupVITreeTemplate = parameterTemplates.FirstOrDefault(p => p.ID == backupParameter.ParameterId);
                if (backupVITreeTemplate == null)
                    throw new ObjectNotFoundException($"Cannot find report parameter template with ID \"{backupParameter.ParameterId}\"", 404);

                await using var context = new ReporterDbContext();
                // SingleOrDefaultAsync throws if more than one row has this uid; the projection
                // reads only the two needed columns.
                var extAppEntry = await context.ExtAppAuth
                    .AsNoTracking()
                    .Select(e => new { e.CrossAppUid, e.EntityId })
                    .SingleOrDefaultAsync(e => e.CrossAppUid == extAppUid, cancellationToken);

                if (extAppEntry == null)
                    throw new ObjectNotFoundException("Failed to provide report data. Cannot authorize external application.", 404);

                // EntityId is cast to long? to compare with the nullable MonitorObjectId, and the
                // single-row rule applies here as well.
                var reporterMonitorsMapping = await context.ReporterMonitorMappings.AsNoTracking().SingleOrDefaultAsync(m => m.MonitorObjectId == (long?) extAppEntry.EntityId, cancellationToken);

                if (reporterMonitorsMapping == null)
                    throw new ObjectNotFoundException("Failed to provide report data. Data collection is in process.", 404);

                // The reporter object ID goes to the converter as a string, together with the
                // template.
                backupParameter.DefaultValue = await _outputValueConverter.ConvertValue(backupVITreeTemplate, reporterMonitorsMapping.ReporterObjectId.ToString());
            }
        }
    }
}
