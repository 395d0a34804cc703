/*
 * Internal contract with one operation, Merge, which acts on an EntityManager the caller supplies.
 */
namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    internal interface IParentPermisionsMerger
    {
        void Merge(EntityManager i_EntityManager);
    }
}
