/*
 * Tree node kinds: Unknown is 0, then VbrRoot 100, Vbr 101 and EnterpriseManager 102.
 */
namespace Cyleno.Reporter.Shared.Infos.TreeObjects
{
    public enum ViTreeItemType
    {
        Unknown = 0,
        VbrRoot = 100,
        Vbr,
        EnterpriseManager
    }
}
