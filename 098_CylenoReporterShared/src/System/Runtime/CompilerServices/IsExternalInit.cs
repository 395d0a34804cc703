#if NET48
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The marker type that init-only setters (records' positional properties) need; net48 lacks it.
    /// </summary>
    internal static class IsExternalInit
    {
    }
}
#endif
