/*
 * Builds the Autofac dependency-injection container for the reporter service and returns it ready
 * for resolving. BuildContainer creates one ContainerBuilder and adds every service mapping to it
 * in sequence, including loggers, request-context and host services, caches, monitor gRPC
 * accessors, resource storages, managers, licensing helpers and public API managers, then calls
 * Build once at the end. Each registration picks a lifetime: SingleInstance gives one shared
 * object per container, InstancePerLifetimeScope gives one object per lifetime scope, and a
 * registration with no lifetime call uses Autofac's default of a new object for each resolution.
 * Each call to BuildContainer produces a separate container with its own set of singletons.
 */
using Cyleno.Reporter.Service.Managers.AsyncTasks;
using Cyleno.Reporter.Service.Managers.CacheServices;
using Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;
using Cyleno.Reporter.Service.Managers.PublicAPI;
using Cyleno.Reporter.Service.Services.Chatbot;
using Cyleno.Reporter.Service.Services.OneAgent;
using Cyleno.Reporter.Service.Services.ResourceManagement;
using Cyleno.Reporter.Service.Services.WebView;
using Cyleno.Reporter.Service.Utilities.ChamberOfReports;
using Cyleno.Reporter.Service.Utilities.Licensing.Implementations;
using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Shared.Interfaces.ChamberOfReports;
using Cyleno.Reporter.Shared.Interfaces.Chatbot;
using Cyleno.Reporter.Shared.Interfaces.Cache;
using Cyleno.Reporter.Shared.Interfaces.NotificationBell;
using Cyleno.Reporter.Shared.Interfaces.OneAgent;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using Cyleno.Reporter.Tasks.Jobs.Reporting;
using Cyleno.StructuredLogging;
using Serilog;
using Autofac;

namespace Cyleno.Reporter.Service
{
    /// <summary>
    /// Static holder for the container setup, so callers invoke BuildContainer directly without
    /// creating an instance.
    /// </summary>
    public static class IocConfig
    {
        /// <summary>
        /// Class-level logger obtained with a null name, used here only to wrap the whole container
        /// configuration in a logged operation.
        /// </summary>
        private static readonly ILogger Log = LogProvider.GetLogger(null);
        #region Building Container

        /// <summary>
        /// Build container that implements dependency injections.
        /// </summary>
        public static IContainer BuildContainer()
        {
            // The using declaration disposes the operation when BuildContainer exits, including
            // when Build throws, so the logged operation spans every registration and the Build
            // call.
            using var operation = Log.Operation("Configure IOC");
            
            // All registrations below are collected on this builder and take effect only when
            // Build is called at the end; anything added after Build would not reach the returned
            // container.
            var builder = new ContainerBuilder();

            // Registered per dependency with a lambda, so LogProvider.GetLogger("") runs again
            // each time a component asks for an ILogger instead of one logger being cached by the
            // container.
            builder.Register(c => LogProvider.GetLogger("")).As<ILogger>().InstancePerDependency();

            // A single registration exposes the custom accessor as both IHttpContextAccessor and
            // ICurrentRequestContext, so with SingleInstance both interfaces resolve to the same
            // object and see the same request context.
            builder.RegisterType<WebApiService.Providers.HttpContextCustomAccessor>().As<Microsoft.AspNetCore.Http.IHttpContextAccessor>().As<ICurrentRequestContext>().SingleInstance();
            // Single shared notification service, so every consumer publishes through the same
            // instance for the life of the container.
            builder.RegisterType<WebApiService.Notifications.NotificationService>().As<INotificationService>().SingleInstance();
            // One scheduler for the whole container; any schedule state it holds is shared by all
            // components that take IScheduler.
            builder.RegisterType<Scheduler.Impl.Scheduler>().As<Scheduler.IScheduler>().SingleInstance();

            // Web API, Windows-auth and gRPC hosts are singletons, so resolving their interfaces
            // more than once returns the already created host rather than a second one.
            builder.RegisterType<WebApiService.ReporterWebApiService>().As<IReporterWebService>().SingleInstance();
            builder.RegisterType<WinAuthService.ReporterWinAuthService>().As<IWinAuthService>().SingleInstance();
            builder.RegisterType<GrpcService.ReporterGrpcService>().As<IReporterGrpcService>().SingleInstance();
            builder.RegisterType<Managers.WebApiAccessManager>().As<IWebApiAccessManager>().SingleInstance();

            // Caches are singletons so cached data survives between requests and all consumers
            // read and write the same store; making them per-dependency would give each consumer
            // an empty private cache.
            builder.RegisterType<DataSourceCache>().As<IDataSourceCache>().SingleInstance();
            builder.RegisterType<DataSetCache>().As<IDataSetCache>().SingleInstance();
            // The cache warmer is also a singleton, so it shares one instance with every component
            // that resolves IDataSourceCacheWarmer.
            builder.RegisterType<DataSourceCacheWarmer>().As<IDataSourceCacheWarmer>().SingleInstance();
            builder.RegisterType<Managers.ReportParametersStorage>().As<IReportParametersStorage>().SingleInstance();
            builder.RegisterType<Services.LibValidatorService>().As<ILibValidatorService>().SingleInstance();
            builder.RegisterType<Services.DatasourceScheduleService>().As<IDatasourceScheduleService>().SingleInstance();
            builder.RegisterType<StoredProcedureMetaCache>().As<IStoredProcedureMetaCache>().SingleInstance();
            builder.RegisterType<Managers.ConfigurationStore>().As<IConfigurationStore>().SingleInstance();
            // A single async task manager means tasks started from one component can be looked up
            // through the same instance by any other.
            builder.RegisterType<AsyncTaskManager>().As<IAsyncTaskManager>().SingleInstance();
            builder.RegisterType<Services.DataSetSchedulingService>().As<IDataSetScheduleService>().SingleInstance();
            builder.RegisterType<Utilities.Converters.BusinessViewValueConverter>().As<IBusinessViewValueConverter>().SingleInstance();
            builder.RegisterType<Services.ReporterConfiguration>().As<IReporterConfiguration>().SingleInstance();
            // Template parameter cache and report provider are exposed through interfaces in the
            // Utilities.Interfaces namespace rather than the Shared ones used above.
            builder.RegisterType<TemplateParametersCache>().As<Utilities.Interfaces.ITemplateParametersCache>().SingleInstance();
            builder.RegisterType<Managers.ReportProvider>().As<Utilities.Interfaces.IReportProvider>().SingleInstance();

            builder.RegisterType<Services.ParameterValidationService>().As<IParameterValidationService>().SingleInstance();
            builder.RegisterType<Services.FileSystemAccessService>().As<IFileSystemAccessService>().SingleInstance();

            // Each monitor gRPC accessor is bound to its own interface as a singleton, so every
            // consumer of, say, IMonitorTenantAccessor gets the same accessor object.
            builder.RegisterType<MonitorGrpcAccessor>().As<IMonitorAccessor>().SingleInstance();
            builder.RegisterType<MonitorGrpcHostAccessor>().As<IMonitorHostAccessor>().SingleInstance();
            builder.RegisterType<MonitorGrpcOneAgentAccessor>().As<IMonitorOneAgentAccessor>().SingleInstance();
            builder.RegisterType<MonitorGrpcVmAccessor>().As<IMonitorVmAccessorManager>().SingleInstance();
            builder.RegisterType<MonitorGrpcCredentialAccessor>().As<IMonitorCredentialsAccessor>().SingleInstance();
            builder.RegisterType<MonitorGrpcLicenseAccessor>().As<IMonitorLicenseAccessor>().SingleInstance();
            builder.RegisterType<MonitorGrpcTenantAccessor>().As<IMonitorTenantAccessor>().SingleInstance();
            builder.RegisterType<MonitorGrpcDataMiningAccessor>().As<IMonitorDataMiningAccessor>().SingleInstance();
            builder.RegisterType<MonitorGrpcFileSystemAccessor>().As<IMonitorFileSystemAccessor>().SingleInstance();
            builder.RegisterType<MonitorGrpcShellAccessor>().As<IMonitorShellAccessor>().SingleInstance();
            builder.RegisterType<MonitorGrpcControllerAccessor>().As<IMonitorControllerAccessor>().SingleInstance();
            builder.RegisterType<Services.NotificationBellService>().As<INotificationBellService>().SingleInstance();
            builder.RegisterType<Services.MonitorWatchService>().As<IMonitorWatchService>().SingleInstance();
            builder.RegisterType<Services.AuditService>().As<IAuditService>().SingleInstance();
            builder.RegisterType<Services.SysLogSendService>().As<Shared.Interfaces.ISysLogSendService>().SingleInstance();
            builder.RegisterType<Services.MelneRioLogsService>().As<IMelneRioLogsService>().SingleInstance();
            builder.RegisterType<Services.ReporterMigrationService>().As<IReporterMigrationService>().SingleInstance();
            // Each resource storage service is registered both as an IHostedService and as its
            // storage interface in one registration with SingleInstance, so the object the host
            // starts and stops is the same object consumers use for storing resources.
            builder.RegisterType<Services.WebView.WebViewResourceStorageService>()
                .As<Microsoft.Extensions.Hosting.IHostedService>()
                .As<Cyleno.Reporter.ResourceManagement.Interfaces.ICollectableResourceStorage<Cyleno.Reporter.ResourceManagement.Reporter.WebViewResourceKey, Shared.Dtos.WebViewContextDto>>()
                .SingleInstance();
            // Several registrations share IHostedService, so resolving IEnumerable<IHostedService>
            // yields all of them, while resolving a single IHostedService yields the last one
            // registered.
            builder.RegisterType<Services.WebView.ReportDataSetReaderResourceStorageService>()
                .As<Microsoft.Extensions.Hosting.IHostedService>()
                .As<Cyleno.Reporter.ResourceManagement.Interfaces.ICollectableResourceStorage<Cyleno.Reporter.ResourceManagement.Reporter.WebViewResourceKey, Utilities.ReportDataSetReaderResourceContext>>()
                .SingleInstance();
            // FileResourceManagementService additionally exposes IFileStorageService, so file
            // storage callers and the hosted resource collector work on one shared instance.
            builder.RegisterType<FileResourceManagementService>()
                .As<Microsoft.Extensions.Hosting.IHostedService>()
                .As<Cyleno.Reporter.ResourceManagement.Interfaces.ICollectableResourceStorage<Shared.Dtos.FileResourceService.FileResourceKey, Shared.Dtos.FileResourceService.FileResourceContext>>()
                .As<Shared.Interfaces.IFileStorageService>()
                .SingleInstance();
            // The REST resource storage keys entries by RestResourceKey and stores
            // IAsyncResourceContext values; as the last IHostedService registration here, it is
            // the one returned when a single IHostedService is resolved.
            builder.RegisterType<RestResourceManagementService>()
                .As<Microsoft.Extensions.Hosting.IHostedService>()
                .As<Cyleno.Reporter.ResourceManagement.Interfaces.ICollectableResourceStorage<Services.ResourceManagement.RestResourceService.RestResourceKey, Services.ResourceManagement.RestResourceService.IAsyncResourceContext>>()
                .SingleInstance();
            // From here the registrations mix lifetimes, so a change of lifetime on one line can
            // alter which instance a dependent component receives.
            builder.RegisterType<Managers.CorIntegrationManager>().As<ICorIntegrationManager>().SingleInstance();
            builder.RegisterType<Services.WebView.WebViewReportDataContextService>().As<Utilities.Interfaces.IWebViewReportDataContextService>().SingleInstance();
            builder.RegisterType<Services.WebView.WebViewSessionService>().As<IWebViewSessionService>().SingleInstance();
            builder.RegisterType<Services.WebView.WebViewSourceService>().As<IWebViewSourceService>().SingleInstance();
            builder.RegisterType<WebViewDataSetCache>().As<IWebViewDataSetCache>().SingleInstance();
            builder.RegisterType<Services.WebView.WebViewExportService>().As<IWebViewExportService>().SingleInstance();
            builder.RegisterType<Services.WebView.WebViewSectionDataService>().As<ReportProcessing.Rendering.Interfaces.IWebViewSectionDataService>().SingleInstance();
            builder.RegisterType<Services.WebView.WebViewReportsGenerationService>().As<IWebViewReportsGenerationService>().SingleInstance();
            // InstancePerLifetimeScope gives one object per lifetime scope; when resolved from the
            // root container it acts like a singleton for that root scope, and a SingleInstance
            // component that takes one of these in its constructor receives the root-scope object.
            builder.RegisterType<Managers.ReportDataProvider>().As<IReportDataProvider>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.WebViewDataSourceService>().As<ReportProcessing.Rendering.Interfaces.IWebViewDataSourceService>().InstancePerLifetimeScope();
            builder.RegisterType<Services.ReportsFormattingService>().As<ReportProcessing.Rendering.Interfaces.IReportsFormattingService>().InstancePerLifetimeScope();
            // Report view data, billing, dashboard, folder and related managers follow the same
            // per-scope rule, so components resolved within one scope share these instances.
            builder.RegisterType<Managers.ReportViewDataManager>().As<IReportViewDataManager>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.VmrReportDataProvider>().As<IVmrReportDataProvider>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.BannersProvider>().As<Shared.Interfaces.IBannersProvider>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.TaskManager>().As<Shared.Interfaces.ITaskManager>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.ReportBillingManager>().As<IReportBillingManager>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.DashboardManager>().As<Shared.Interfaces.IDashboardManager>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.DeploymentProjectManager>().As<IDeploymentProjectManager>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.MelneRioReportService>().As<IMelneRioReportService>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.ReportFoldersManager>().As<IReportFoldersManager>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.CollectingManager>().As<ICollectingManager>().InstancePerLifetimeScope();
            // Unlike the surrounding managers, the SSRS settings manager is a singleton, so one
            // instance serves every scope.
            builder.RegisterType<Managers.SsrsSettingsManager>().As<ISsrsSettingsManager>().SingleInstance();
            builder.RegisterType<Managers.ReportViewLinkManager>().As<IReportViewLinkManager>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.ExtensionModuleManager>().As<IExtensionModuleManager>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.DataSourceManager>().As<IDataSourceManager>().InstancePerLifetimeScope();
            builder.RegisterType<Managers.CredentialsManager>().As<ICredentialsManager>().InstancePerLifetimeScope();
            // No lifetime is given here, so Autofac's default applies and a new
            // CertProviderService is created for every resolution; the same holds for the token
            // provider, login provider and calendar manager below.
            builder.RegisterType<Services.CertProviderService>().As<ICertProviderService>();
            builder.RegisterType<One.TokenProvider.AccessTokenProvider>().As<One.TokenProvider.IAccessTokenProvider>();
            builder.RegisterType<Managers.MonitorLoginProvider.MonitorLoginProvider>().As<Shared.Interfaces.Accessor.IMonitorLoginProvider>();
            builder.RegisterType<Managers.JobCalendarManager>().As<IJobCalendarManager>();
            // Licensing cache options are created anew for each component that asks for them.
            builder.RegisterType<LicensingCacheOptions>().As<ILicensingCacheOptions>();
            // Each restriction service is created per dependency while its matching cache is a
            // singleton, so state that must outlive one consumer has to sit in the cache
            // registration.
            builder.RegisterType<InfrastructureServiceCache>().As<IInfrastructureServiceCache>().SingleInstance();
            builder.RegisterType<TemplateRestrictionService>().As<ITemplateRestrictionService>();
            builder.RegisterType<TemplateRestrictionServiceCache>().As<ITemplateRestrictionServiceCache>().SingleInstance();
            builder.RegisterType<ReportRestrictionService>().As<IReportRestrictionService>();
            builder.RegisterType<ReportRestrictionServiceCache>().As<IReportRestrictionServiceCache>().SingleInstance();
            builder.RegisterType<DashboardRestrictionService>().As<IDashboardRestrictionService>();
            builder.RegisterType<DashboardRestrictionServiceCache>().As<IDashboardRestrictionServiceCache>().SingleInstance();
            builder.RegisterType<Services.GeoLocationService>().As<IGeoLocationService>().SingleInstance();
            // The license service follows the same pattern: a fresh LicenseService per resolution
            // with one shared LicenseServiceCache behind it.
            builder.RegisterType<LicenseService>().As<ILicenseService>();
            builder.RegisterType<LicenseServiceCache>().As<ILicenseServiceCache>().SingleInstance();
            builder.RegisterType<Utilities.Licensing.LicenseInformationServiceFacade>().As<ILicenseInformationService>().SingleInstance();
            // One shared report generator work queue, so work added by any component lands in the
            // same queue.
            builder.RegisterType<ReportGeneratorWorkQueue>().As<IReportGeneratorWorkQueue>().SingleInstance();
            // TaskManager adds its own registrations to this builder, so it must run before Build;
            // if it registers a service that is also registered below, single resolution returns
            // the later registration.
            Managers.TaskManager.RegisterTasks(builder);
            // One EmailService instance serves both IEmailService and IEmailServiceSettings, so
            // settings seen through one interface are those of the same object used to send
            // through the other.
            builder.RegisterType<Email.EmailService>().As<IEmailService>().As<GrpcShared.Interfaces.IEmailServiceSettings>().SingleInstance();
            builder.RegisterType<Services.ExtAppService>().As<GrpcShared.Interfaces.IExtAppService>();
            builder.RegisterType<Tasks.Jobs.Reporting.CaptureServiceFactory>().As<ICaptureServiceFactory>().SingleInstance();
            // The chatbot service is shared, while ChatbotManager below is created per resolution.
            builder.RegisterType<Services.Chatbot.ChatbotService>().As<Shared.Interfaces.Chatbot.IChatbotService>().SingleInstance();
            builder.RegisterType<Managers.ChatbotManager>().As<IChatbotManager>();
            // Sentry, global search, Chamber of Reports client factory and OneAgent services are
            // singletons; Lucene, user profile, Chamber of Reports and internal alarm services get
            // a new instance per resolution.
            builder.RegisterType<Services.SentryService>().As<ISentryService>().SingleInstance();
            builder.RegisterType<Services.LuceneService>().As<ILuceneService>();
            builder.RegisterType<Managers.GlobalSearchManager>().As<IGlobalSearchManager>().SingleInstance();
            builder.RegisterType<Services.UserProfileService>().As<IUserProfileService>();
            builder.RegisterType<ChamberOfReportsClientFactory>().As<IChamberOfReportsClientFactory>().SingleInstance();
            builder.RegisterType<Services.WebView.ChamberOfReportsService>().As<IChamberOfReportsService>();
            builder.RegisterType<Managers.AlarmInternalManager>().As<IAlarmInternalManager>();
            builder.RegisterType<OneAgentService>().As<IOneAgentService>().SingleInstance();
            
            // Public API managers carry no lifetime call, so each resolution constructs a new
            // manager; none of them keeps state between resolutions through the container.
            builder.RegisterType<BusinessViewManager>().As<IBusinessViewManager>();
            builder.RegisterType<CloudConnectManager>().As<ICloudConnectManager>();
            builder.RegisterType<CloudDirectorManager>().As<ICloudDirectorManager>();
            builder.RegisterType<HyperVManager>().As<IHyperVManager>();
            builder.RegisterType<PublicCloudManager>().As<IPublicCloudManager>();
            builder.RegisterType<Vb365Manager>().As<IVb365Manager>();
            builder.RegisterType<CaldeRexManager>().As<ICaldeRexManager>();
            builder.RegisterType<VbrManager>().As<IVbrManager>();
            builder.RegisterType<AlarmManager>().As<IAlarmManager>();
            builder.RegisterType<Vb365JobsManager>().As<IVb365JobsManager>();
            builder.RegisterType<VbrJobsManager>().As<IVbrJobsManager>();
            // Protected-data managers are split by workload type, each with its own interface, and
            // all follow the per-resolution default.
            builder.RegisterType<ProtectedDataCloudVmsManager>().As<IProtectedDataCloudVmsManager>();
            builder.RegisterType<ProtectedDataCloudFileSharesManager>().As<IProtectedDataCloudFileSharesManager>();
            builder.RegisterType<ProtectedDataCloudDatabasesManager>().As<IProtectedDataCloudDatabasesManager>();
            builder.RegisterType<ProtectedDataCloudNetworksManager>().As<IProtectedDataCloudNetworksManager>();
            builder.RegisterType<ProtectedDataVmsManager>().As<IProtectedDataVmsManager>();
            builder.RegisterType<ProtectedDataComputersManager>().As<IProtectedDataComputersManager>();
            builder.RegisterType<ProtectedDataUnstructuredDataManager>().As<IProtectedDataUnstructuredDataManager>();
            builder.RegisterType<ProtectedDataApplicationsManager>().As<IProtectedDataApplicationsManager>();
            builder.RegisterType<ProtectedDataVb365Manager>().As<IProtectedDataVb365Manager>();
            builder.RegisterType<FailoverPlanManager>().As<IFailoverPlanManager>();
            builder.RegisterType<Managers.PublicAPI.DataMiningManager>().As<IDataMiningManager>();

            // Build finalises the registrations into the returned container; the caller owns it,
            // and disposing it disposes the disposable components the container created, including
            // the singletons.
            return builder.Build();
        }
        #endregion
    }
}
