/*
 * Supplies the distributor planning period, plus the number of tries and the retry interval after
 * a dispenser access denial.
 */
namespace MelneRio.Collector.Foundation.Apus.Connection;

public interface IManagerRegistryService {
  TimeSpan DistributorPlanPeriod { get; }
  int DispenserAccessDeniedUpbeatTries { get; }
  TimeSpan DispenserAccessDeniedRetryInterval { get; }
}
