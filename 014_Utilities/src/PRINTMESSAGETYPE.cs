/*
 * Five message kinds, numbered 0 (PMT_NOTE) to 4 (PMT_ERROR) in declaration order.
 */
namespace Utilities
{
    public enum PRINTMESSAGETYPE
    {
        PMT_NOTE,
        PMT_NORMAL,
        PMT_WARNING,
        PMT_CRITICAL,
        PMT_ERROR
    }
}
