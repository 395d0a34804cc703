/*
 * An entity with a settable integer Id and an associated LogEntity.
 */
namespace MelneRio.Collector.EF.Full;

public interface ILogOwnerEntity
{
    int Id { get; set; }
    LogEntity Log { get; set; }
}
