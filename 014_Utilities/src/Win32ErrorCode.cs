/*
 * Gives a Win32 error code a readable name as an integer constant.
 */
namespace Utilities
{
    public static class Win32ErrorCode
    {
        public const int ErrorServiceDoesNotExist = 0x424;
    }
}
