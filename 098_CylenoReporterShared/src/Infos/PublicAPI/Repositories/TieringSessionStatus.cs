/*
 * Unknown 0 and None 1 are separate values, and Running 5 comes after Success, Warning and Failed.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public enum TieringSessionStatus
    {
        Unknown = 0,
        None = 1,
        Success = 2,
        Warning = 3,
        Failed = 4,
        Running = 5,
    }
}
