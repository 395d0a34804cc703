/*
 * Lists the copy modes a caller can pick when duplicating an object.
 */
namespace Utilities
{
    public enum CloneMode
    {
        None,
        ShallowCopy,
        DeepCopy,
        NullCopy
    };
}
