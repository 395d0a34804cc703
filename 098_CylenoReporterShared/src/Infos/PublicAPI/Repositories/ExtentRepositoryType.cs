/*
 * Regular is 0 and the default, ObjectStorage is 1, and there is no Unknown member.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public enum ExtentRepositoryType
    {
        Regular = 0,
        ObjectStorage = 1,
    }
}
