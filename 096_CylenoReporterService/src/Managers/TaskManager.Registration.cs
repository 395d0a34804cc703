using Autofac;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Tasks.Jobs;

namespace Cyleno.Reporter.Service.Managers
{
    public partial class TaskManager
    {
        /// <summary>
        /// Registers the scheduled task implementations of 102, keyed by their task type, which is how the
        /// scheduler's sessions resolve the instance they run.
        /// </summary>
        public static void RegisterTasks(ContainerBuilder builder)
        {
            // RegisterType gives a new job instance on each resolve, which is Autofac's default. A
            // task type that has no key here cannot be resolved, so its sessions have no job to
            // run.
            builder.RegisterType<JobCollectEvteTo>().Keyed<IScheduleTaskInstance>(TaskType.EvteTo);
            builder.RegisterType<JobDataAdministration>().Keyed<IScheduleTaskInstance>(TaskType.DataAdministration);
            builder.RegisterType<JobCollectHyperV>().Keyed<IScheduleTaskInstance>(TaskType.HyperV);
            builder.RegisterType<JobCollectBackup>().Keyed<IScheduleTaskInstance>(TaskType.Backup);
            builder.RegisterType<JobCollectvCloud>().Keyed<IScheduleTaskInstance>(TaskType.VCloud);
            builder.RegisterType<JobLicenseReport>().Keyed<IScheduleTaskInstance>(TaskType.LicenseReport);
            builder.RegisterType<JobDppoRefreshData>().Keyed<IScheduleTaskInstance>(TaskType.DppoRefreshData);
            builder.RegisterType<JobIndexesUpgrade>().Keyed<IScheduleTaskInstance>(TaskType.IndexesUpgrade);
            builder.RegisterType<JobReportingDashboard>().Keyed<IScheduleTaskInstance>(TaskType.ScheduleDashboard);
            builder.RegisterType<JobReportingFolder>().Keyed<IScheduleTaskInstance>(TaskType.ScheduleFolder);
            builder.RegisterType<JobReporting>().Keyed<IScheduleTaskInstance>(TaskType.ScheduleReporting);
        }
    }
}
