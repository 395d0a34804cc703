/*
 * Declares a Get method that returns the monitor's DatabaseConfigDto.
 */
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

namespace MelneRio.Agent.DataCollectionService.Initialization.Master;

public interface IMonitorDatabaseConfigAccessor
{
    DatabaseConfigDto Get();
}
