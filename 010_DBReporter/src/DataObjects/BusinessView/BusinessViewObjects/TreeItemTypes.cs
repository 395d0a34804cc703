/*
 * Four kinds numbered implicitly 0 to 3; reordering members changes their values.
 */
namespace DBReporter.DataObjects.BusinessView.BusinessViewObjects
{
    public enum TreeItemTypes
    {
        Category,
        Group,
        VirtualMachine,
        VIObject
    }
}
