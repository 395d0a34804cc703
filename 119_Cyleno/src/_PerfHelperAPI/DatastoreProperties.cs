/*
 * Two enums used by IDatastore, accessibility state and datastore type, each defaulting to Unknown
 * (0).
 */
namespace _PerfHelperAPI
{
    public enum DsAccessibleState
    {
        Unknown = 0,
        Accessible,
        NotAccessible
    }


    public enum DsType
    {
        Unknown = 0,
        Vmfs,
        Nfs,
        Nas,
        Cifs,
        Vsan,
        Vvol,
    }
}
