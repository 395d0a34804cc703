/*
 * Declares cancellable vacuum hooks called before enqueueing and after dequeueing notifications,
 * each given the total notification count.
 */
namespace MelneRio.Agent.DataCollectionService.EF.Vacuum;

public interface IDbVacuumManager
{
    Task BeforeNotificationEnqueueAsync(long totalNotificationsCount, CancellationToken cancellationToken);

    Task AfterNotificationDequeueAsync(long totalNotificationsCount, CancellationToken cancellationToken);
}
