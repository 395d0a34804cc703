namespace SelvoVio.GenericType
{
    /// <summary>
    /// The short helpers the monitor settings classes call: idw, idy and idv are the typical,
    /// advanced and backup-only scalability checks, and idl clears the cache of one handle.
    /// </summary>
    internal static class Module1
    {
        internal static bool idw()
        {
            return NativeMethods.IsTypicalScalability();
        }

        internal static bool idy()
        {
            return NativeMethods.IsAdvancedScalability();
        }

        internal static bool idv()
        {
            return NativeMethods.IsBackupOnlyScalability();
        }

        internal static void idl(NativeMethods.SettingsHandle handle)
        {
            NativeMethods.ClearCache(handle);
        }
    }
}
