/*
 * Assigns each new instance a sequential Id from one static counter, starting at 0.
 */
namespace Cyleno.DM.Requester.Server.Inventory;

internal abstract class Object
{
    #region Constructor
    protected Object()
    {
        Id = _Next++;
    }
    #endregion
    #region Static
    private static ulong _Next;
    #endregion
    #region Properties
    public ulong Id { get; }
    #endregion
}
