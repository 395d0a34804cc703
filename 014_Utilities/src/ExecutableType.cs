namespace Utilities
{
    /// <summary>
    /// Hold script extensions (need for configuration pre/post scripts)
    /// </summary>
    public enum ExecutableType
    {
        /// <summary>
        /// Must stay in step with the constants and the mapping in ScriptExtensions.
        /// </summary>
        Bat,
        Cmd,
        Vbs,
        Js,
        Wsf,
        Exe,
        Vbe,
        Jse,
        Wsh,
        Psc1,
        Unknown
    }
}
