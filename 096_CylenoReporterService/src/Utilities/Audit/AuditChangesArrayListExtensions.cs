/*
 * Extension methods that record how settings objects differ between a before ('source') and an
 * after ('destination') version, as entries in an AuditChangesArrayList. Each public method works
 * the same way. GetChangesType first classifies the pair as unchanged, added, removed or modified
 * from nullness alone. An unchanged pair returns the list untouched. Otherwise one
 * AuditChangesArray is built, tagged with an identifier and the change type, and then fed one
 * TrackSettingChange call per compared field. Each method returns the same list it was given, so
 * calls can be chained to audit several objects into one list.
 */
using System;

using Cyleno.Reporter.Entities.Reporter.DeploymentProjects;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Infos.Reports;
using Cyleno.Reporter.Shared.Infos.Schedules;

namespace Cyleno.Reporter.Service.Utilities.Audit
{
    public static class AuditChangesArrayListExtensions
    {
        /// <summary>
        /// Records delivery settings. The common fields are compared first, and then the fields
        /// that exist only on the dashboard or report-schedule subtypes.
        /// </summary>
        public static AuditChangesArrayList AuditReportSettingsChanges(this AuditChangesArrayList list, BaseReportSettings source, BaseReportSettings destination)
        {
            AuditChangeType changesType = GetChangesType(source, destination);
            if (changesType == AuditChangeType.Unchanged)
            {
                return list;
            }

            // nameof is resolved at compile time, so the identifier is always the text
            // "DeliveryOptions". Building it never dereferences destination, even when destination
            // is null.
            AuditChangesArray changes = new AuditChangesArray(new()
            {
                { "identifier", nameof(destination.DeliveryOptions) }
            }, changesType);

            changes
                .TrackSettingChange(nameof(destination.Command), source?.Command, destination?.Command)
                .TrackSettingChange(nameof(destination.OutputFolder), source?.OutputFolder, destination?.OutputFolder)
                .TrackSettingChange(nameof(destination.FolderCredentialId), source?.FolderCredentialId, destination?.FolderCredentialId);

            // Subtype fields are chosen by destination's runtime type only. On a removal,
            // destination is null and no subtype field is tracked. If source is null or of another
            // subtype, the 'as' cast yields null and the old value passes as null.
            if (destination is DashboardReportSettings dashboardDestination)
            {
                var dashboardSource = source as DashboardReportSettings;
                changes.TrackSettingChange(nameof(dashboardDestination.AttachDashboard), dashboardSource?.AttachDashboard, dashboardDestination.AttachDashboard);
            }

            if (destination is ReportScheduleSettings reportDestination)
            {
                var reportSource = source as ReportScheduleSettings;
                changes.TrackSettingChange(nameof(reportDestination.SsrsReportFormat), reportSource?.SsrsReportFormat, reportDestination.SsrsReportFormat);
            }

            // At most one entry is added per call, and only when the pair was not classified as
            // unchanged.
            list.Add(changes);

            return list;
        } 

        /// <summary>
        /// Records email message settings. The fields shared by every EmailMessageSetting are
        /// compared first, and the report-email fields follow when destination is a
        /// ReportEmailMessageSetting.
        /// </summary>
        public static AuditChangesArrayList AuditEmailSettingsChanges(this AuditChangesArrayList list, EmailMessageSetting source, EmailMessageSetting destination)
        {
            AuditChangeType changesType = GetChangesType(source, destination);
            if (changesType == AuditChangeType.Unchanged)
            {
                return list;
            }

            // The identifier is the type name rather than anything per-instance, so every email
            // entry in a list carries the same identifier.
            AuditChangesArray changes = new AuditChangesArray(new()
            {
                { "identifier", nameof(EmailMessageSetting) }
            }, changesType);

            changes
                .TrackSettingChange(nameof(destination.Bcc), source?.Bcc, destination?.Bcc)
                .TrackSettingChange(nameof(destination.Cc), source?.Cc, destination?.Cc)
                .TrackSettingChange(nameof(destination.Subject), source?.Subject, destination?.Subject)
                .TrackSettingChange(nameof(destination.To), source?.To, destination?.To);

            if (destination is ReportEmailMessageSetting reportEmailDestination)
            {
                // A source that is not a ReportEmailMessageSetting gives null old values for
                // SendMultipleReports and MaxReportsInEmail.
                var reportEmailSource = source as ReportEmailMessageSetting;
                changes
                    .TrackSettingChange(nameof(reportEmailDestination.SendMultipleReports), reportEmailSource?.SendMultipleReports, reportEmailDestination.SendMultipleReports)
                    .TrackSettingChange(nameof(reportEmailDestination.MaxReportsInEmail), reportEmailSource?.MaxReportsInEmail, reportEmailDestination.MaxReportsInEmail);
            }

            list.Add(changes);

            return list;
        }

        /// <summary>
        /// Records a schedule plan, including the fields of its nested recurrence objects, which
        /// are labelled with dotted paths such as "Daily.DaysOfWeek".
        /// </summary>
        public static AuditChangesArrayList AuditSchedulePlanChanges(this AuditChangesArrayList list, SchedulePlan source, SchedulePlan destination)
        {
            AuditChangeType changesType = GetChangesType(source, destination);
            if (changesType == AuditChangeType.Unchanged)
            {
                return list;
            }

            AuditChangesArray changes = new AuditChangesArray(new()
            {
                { "identifier", nameof(SchedulePlan) }
            }, changesType);

            changes
                .TrackSettingChange(nameof(destination.StartTime), source?.StartTime, destination?.StartTime)
                .TrackSettingChange(nameof(destination.TimeZoneId), source?.TimeZoneId, destination?.TimeZoneId)
                .TrackSettingChange(nameof(destination.ScheduleType), source?.ScheduleType, destination?.ScheduleType)
                .TrackSettingChange(nameof(destination.Disabled), source?.Disabled, destination?.Disabled)
                .TrackSettingChange($"{nameof(destination.Daily)}.{nameof(destination.Daily.DaysOfWeek)}",
                    source?.Daily?.DaysOfWeek, destination?.Daily?.DaysOfWeek)
                .TrackSettingChange($"{nameof(destination.Periodically)}.{nameof(destination.Periodically.Period)}",
                    source?.Periodically?.Period, destination?.Periodically?.Period)
                .TrackSettingChange($"{nameof(destination.Periodically)}.{nameof(destination.Periodically.Interval)}",
                    source?.Periodically?.Interval, destination?.Periodically?.Interval)
                .TrackSettingChange($"{nameof(destination.MonthlyDays)}.{nameof(destination.MonthlyDays.Days)}",
                    source?.MonthlyDays?.Days, destination?.MonthlyDays?.Days)
                .TrackSettingChange($"{nameof(destination.MonthlyDays)}.{nameof(destination.MonthlyDays.Months)}",
                    source?.MonthlyDays?.Months, destination?.MonthlyDays?.Months)
                .TrackSettingChange($"{nameof(destination.MonthlyWeekDays)}.{nameof(destination.MonthlyWeekDays.Months)}",
                    source?.MonthlyWeekDays?.Months, destination?.MonthlyWeekDays?.Months)
                .TrackSettingChange($"{nameof(destination.MonthlyWeekDays)}.{nameof(destination.MonthlyWeekDays.DaysOfWeek)}",
                    source?.MonthlyWeekDays?.DaysOfWeek, destination?.MonthlyWeekDays?.DaysOfWeek)
                .TrackSettingChange($"{nameof(destination.MonthlyWeekDays)}.{nameof(destination.MonthlyWeekDays.DayOfWeekAppearance)}",
                    source?.MonthlyWeekDays?.DayOfWeekAppearance, destination?.MonthlyWeekDays?.DayOfWeekAppearance);

            list.Add(changes);

            return list;
        }

        /// <summary>
        /// Records one deployment project item, identified by its name rather than by a fixed
        /// label.
        /// </summary>
        public static AuditChangesArrayList AuditDeploymentProjectItem(this AuditChangesArrayList list, DeploymentProjectItem source, DeploymentProjectItem destination)
        {
            AuditChangeType changesType = GetChangesType(source, destination);
            if (changesType == AuditChangeType.Unchanged)
            {
                return list;
            }
            // The old name takes priority. Renaming "db01" to "db02" gives the identifier "db01",
            // while the Name change itself is tracked below. An item added with no name on either
            // side gets an empty identifier.
            var fullPath = source?.Name ?? destination?.Name ?? string.Empty;

            AuditChangesArray deploymentChanges = new AuditChangesArray(new()
            {
                { "identifier", fullPath }
            }, changesType);

            deploymentChanges
                .TrackSettingChange(nameof(DeploymentProjectItem.Name), source?.Name, destination?.Name)
                .TrackSettingChange(nameof(DeploymentProjectItem.Count), source?.Count, destination?.Count)
                .TrackSettingChange(nameof(DeploymentProjectItem.Cpu), source?.Cpu, destination?.Cpu)
                .TrackSettingChange(nameof(DeploymentProjectItem.Memory), source?.Memory, destination?.Memory)
                .TrackSettingChange(nameof(DeploymentProjectItem.Storage), source?.Storage, destination?.Storage)
                .TrackSettingChange(nameof(DeploymentProjectItem.DiskIo), source?.DiskIo, destination?.DiskIo)
                .TrackSettingChange(nameof(DeploymentProjectItem.VirtualCpus), source?.VirtualCpus, destination?.VirtualCpus)
                .TrackSettingChange(nameof(DeploymentProjectItem.VirtualDisks), source?.VirtualDisks, destination?.VirtualDisks)
                .TrackSettingChange(nameof(DeploymentProjectItem.ExternalId), source?.ExternalId, destination?.ExternalId)
                .TrackSettingChange("ItemType", source?.ProjectItemTypeId, destination?.ProjectItemTypeId)
                .TrackSettingChange("ItemActionType", source?.ProjectItemActionTypeId, destination?.ProjectItemActionTypeId);

            list.Add(deploymentChanges);

            return list;
        }

        /// <summary>
        /// Classifies a pair by reference nullness only, without comparing any field values.
        /// </summary>
        private static AuditChangeType GetChangesType(object? source, object? destination)
        {
            // The possible results are: null and null gives Unchanged, null and an object gives
            // Added, an object and null gives Removed, and two objects give Modified.
            if (source == null)
            {
                if (destination == null)
                {
                    return AuditChangeType.Unchanged;
                }
                return AuditChangeType.Added;
            }

            // Two non-null objects are classed as Modified even when every tracked field is equal.
            // Such an entry is still added to the list.
            return destination == null ? AuditChangeType.Removed : AuditChangeType.Modified;
        }
    }
}
