/*
 * Holds the dashboard manager's shared access rules, its object mapper and a factory that builds a
 * new dashboard widget from a widget template. The read-access predicate combines the role check,
 * the per-dashboard VBR check and the publish and public-link flags into one test. The link-tag
 * table, the default icon id and the mapper sit in static Lazy fields, so each is built at most
 * once per process and is shared by every instance, as is the creation lock. The widget factory
 * copies each parameter default from the template, except that backup-tree parameters get the
 * given backup id.
 */
using AutoMapper;
using Serilog;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Generated.DatabaseContext;
using Cyleno.Reporter.Entities.Generated.Enums;
using Cyleno.Reporter.Service.Extensions.ExtensionPacks;
using Cyleno.Reporter.Service.Facade.ConfigurationServices;
using Cyleno.Reporter.Service.Facade.Extensions;
using Cyleno.Reporter.Service.Infrastructure.Workers.Definitions.PostProcessors;
using Cyleno.Reporter.Service.Managers.DbConvertors;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Extensions;
using Cyleno.Reporter.Shared.Infos.Licensing;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Service.Helpers;
using Cyleno.Reporter.Service.Managers.Messaging;
using Cyleno.Reporter.Shared.EmailSettingsServices;
using Cyleno.Reporter.Shared.Infos.Models;
using Cyleno.Reporter.Shared.LinkToReportTags;
using Cyleno.Reporter.Shared.Models.ModelDefinitions;
using Cyleno.Reporter.Service.Managers.DataSources;
using Cyleno.Reporter.Service.Managers.Widgets;

namespace Cyleno.Reporter.Service.Managers;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Microsoft.EntityFrameworkCore;

using MelneRio.Enums;
using Cyleno.Reporter.Email.Service.EmailTemplates;
using Cyleno.Reporter.Entities.Generated.PermissionScopes;
using Cyleno.Reporter.Service.Managers.Reports;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Extensions.AccessTokes;
using Cyleno.StructuredLogging;

using Entities = Cyleno.Reporter.Entities.Reporter.Dashboards;
using Extensions = Cyleno.Reporter.Entities.Reporter.Extensions;
using VbrHCExtensions = Cyleno.Reporter.Service.Extensions.VbrHCExtensions;

public partial class DashboardManager : IDashboardManager
{
    /// <summary>
    /// Parameters whose type behavior matches this value receive the backup id in place of their
    /// default value.
    /// </summary>
    private const string BackupVIBehavior = "BackupVITree";

    /// <summary>
    /// Only the Default, Manage and View roles count as normal users, and those roles can read any
    /// dashboard; every other role, VbrUser included, falls through to false.
    /// </summary>
    private static readonly Func<CommonUser, bool> IsNormalUser = user =>
        user.RoleType switch
        {
            AccessTokenRole.Default => true,
            AccessTokenRole.Manage => true,
            AccessTokenRole.View => true,
            _ => false
        };

    private static readonly Func<Entities.Dashboard, CommonUser, bool> VbrHaveAccess = (d, user) =>
        VbrHCExtensions.HasDashboardAccess(user, d.Id);

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, the last clause reads as (VbrUser and published
    /// and visible) or (the user owns the dashboard's public access). For example, a VbrUser
    /// without a VBR grant can read a dashboard with Publish true and Sidvisibility false only if
    /// its PublicAccess.UserId equals their id.
    /// </summary>
    private static readonly Func<Entities.Dashboard, CommonUser, bool> HaveReadAccess = (d, user) =>
        IsNormalUser.Invoke(user) ||
        VbrHaveAccess.Invoke(d, user) ||
        (user.RoleType == AccessTokenRole.VbrUser && d is { Publish: true, Sidvisibility: true } || d.PublicAccess != null && d.PublicAccess.UserId == user.Id);

    /// <summary>
    /// ExecutionAndPublication runs each factory on one thread only, even when several threads
    /// first read Value at once, and all callers then get that single result.
    /// </summary>
    private static readonly Lazy<IDictionary<string, LinkToReportTagInfo>> LazyLinksToReportTag = new(GetReportLinkTagInfos, LazyThreadSafetyMode.ExecutionAndPublication);
    private static readonly Lazy<int?> LazyDefaultDashboardIconId = new(GetDefaultDashboardIconId, LazyThreadSafetyMode.ExecutionAndPublication);
    private static readonly Lazy<IMapper> LazyMapper = new(InitMapper, LazyThreadSafetyMode.ExecutionAndPublication);
    private static readonly ILogger Logger = LogProvider.GetLogger();
    /// <summary>
    /// This lock is static, so one instance is shared by every DashboardManager.
    /// </summary>
    private static readonly AsyncMonitor DashboardCreationLock = new();

    private static IMapper InitMapper()
    {
        MapperConfiguration cfg = new(cfg =>
        {
            // Name feeds both Name and DisplayName. AccessByLink is true only when a PublicAccess
            // row exists and is enabled, and Scheduled is true whenever a ReportSchedule is
            // attached.
            cfg.CreateMap<Entities.Dashboard, DashboardInfo>()
                .ForMember(info => info.DashboardId, o => o.MapFrom(source => source.Id))
                .ForMember(info => info.Name, o => o.MapFrom(source => source.Name))
                .ForMember(info => info.Color, o => o.MapFrom(source => source.DashboardColor))
                .ForMember(info => info.DisplayName, o => o.MapFrom(source => source.Name))
                .ForMember(info => info.Icon, o => o.MapFrom(source => source.DashboardImageId))
                .ForMember(info => info.Predefined, o => o.MapFrom(source => source.IsSystem))
                .ForMember(info => info.AccessByLink, o => o.MapFrom(source => source.PublicAccess != null && source.PublicAccess.Enabled))
                .ForMember(info => info.Scheduled, o => o.MapFrom(source => source.ReportSchedule != null));

            // IncludeBase reuses every DashboardInfo member mapping above, and the mapper leaves
            // DashboardWidgets unset.
            cfg.CreateMap<Entities.Dashboard, DashboardDetailsInfo>()
                .IncludeBase<Entities.Dashboard, DashboardInfo>()
                .ForMember(info => info.DashboardWidgets, o => o.Ignore());

            // With no ForMember calls, members are matched by name only.
            cfg.CreateMap<DashboardWidgetLayout, WidgetLayoutInfo>();

            cfg.CreateMap<DashboardCreateRequest, Entities.Dashboard>();

            cfg.CreateMap<Entities.Dashboard, DashboardStyleCreateRequest>()
                .ForMember(info => info.Color, o => o.MapFrom(source => source.DashboardColor))
                .ForMember(info => info.DashboardImageId, o => o.MapFrom(source => source.DashboardImageId));

            cfg.CreateMap<Entities.Dashboard, DashboardStyleInfo>()
                .ForMember(info => info.DashboardImageId, o => o.MapFrom(source => source.DashboardImageId))
                .ForMember(info => info.Color, o => o.MapFrom(source => source.DashboardColor));

            // Id is renamed to DatasourceId, and the remaining members map by matching names.
            cfg.CreateMap<ExtensionItemWidgetDataSource, DataSourceInfo>()
                .ForMember(m => m.DatasourceId, o => o.MapFrom(s => s.Id));

            cfg.CreateMap<ExtensionItemWidgetDataSourceParameter, DataSourceParameterInfo>();
        });

        return cfg.CreateMapper();
    }

    /// <summary>
    /// Builds an unsaved widget with one parameter value for each parameter of the template's
    /// extension item, in that collection's order.
    /// </summary>
    internal static Entities.DashboardWidget CreateDashboardWidget(Extensions.ExtensionItemWidget widgetTemplate, int? backupId)
    {
        ExtensionItemParameter[] extensionParameters = widgetTemplate.ExtensionItem.ExtensionItemParameters.ToArray();
        List<DashboardWidgetParameterValue> widgetParameterValues = new();
        foreach (ExtensionItemParameter extensionParameterInfo in extensionParameters)
        {
            // A backupId of 42 on a backup-tree parameter yields "<root><id>42</id></root>". A
            // null backupId leaves every parameter at its DefaultValue, which may itself be null.
            string? paramValue = backupId.HasValue && extensionParameterInfo.ExtensionParameterType.Behavior.EqualsInv(BackupVIBehavior, true)
                ? $"<root><id>{backupId.Value}</id></root>"
                : extensionParameterInfo.DefaultValue;

            DashboardWidgetParameterValue dashboardWidgetParameterValue = new()
            {
                DashboardWidgetId = 0, // Uninitialized.
                ExtensionItemParameterId = extensionParameterInfo.Id,
                Value = paramValue
            };

            widgetParameterValues.Add(dashboardWidgetParameterValue);
        }

        // The caption is taken from the template's display name, and the widget is linked back to
        // the template through ExtensionItemWidgetId.
        return new Entities.DashboardWidget
        {
            Id = 0, // Uninitialized
            Caption = widgetTemplate.DisplayName,
            ExtensionItemWidgetId = widgetTemplate.Id,
            DashboardWidgetParameterValues = widgetParameterValues
        };
    }
}
