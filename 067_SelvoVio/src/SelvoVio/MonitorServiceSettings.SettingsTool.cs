namespace SelvoVio
{
    /// <summary>
    /// The service values the settings tool reads and writes: the syslog queue, the disk performance cache
    /// and the address of the service's gRPC server.
    /// </summary>
    public partial class MonitorServiceSettings
    {
        public static int SyslogOutgoingQueueSize => NativeMethods.Get(get_handle(), SyslogOutgoingQueueSizeDefault);

        public static bool UseDiskPerfCache
        {
            get => NativeMethods.Get(get_handle(), UseDiskPerfCacheDefault);
            set => NativeMethods.Set(get_handle(), value);
        }

        public static string DiskPerfCachePath
        {
            get => NativeMethods.Get(get_handle(), DiskPerfCachePathDefault);
            set => NativeMethods.Set(get_handle(), value);
        }

        public static string GrpcServerHostname => NativeMethods.Get(get_handle(), GrpcServerHostnameDefault);

        public static int GrpcServerPort => NativeMethods.Get(get_handle(), GrpcServerPortDefault);

        public static bool GrpcInsecureConnection => NativeMethods.Get(get_handle(), GrpcInsecureConnectionDefault);
    }
}
