/*
 * Reports whether the initial database structure already exists.
 */
namespace MelneRio.Collector.EF.Migrations;

public interface IHaveInitialStructure
{
    bool InitialStructureExists();
}
