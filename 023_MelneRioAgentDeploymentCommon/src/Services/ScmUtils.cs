using System;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Deployment.Common.Services
{
    /// <summary>
    /// The service description, where the deployment service leaves the result of its command for its caller.
    /// </summary>
    public static class ScmUtils
    {
        public static void SetServiceDescription(string serviceName, string description)
            => SetServiceDescription(null, serviceName, description);

        /// <summary>
        /// Opens, sets and releases the handles in one call. It throws InvalidOperationException
        /// when the service is not installed.
        /// </summary>
        public static void SetServiceDescription(string machineName, string serviceName, string description)
        {
            using var service = new DescribedService(machineName, serviceName);
            service.Connect();
            service.SetDescription(description);
        }

        public static string GetServiceDescription(string machineName, string serviceName)
        {
            using var service = new DescribedService(machineName, serviceName);
            service.Connect();
            return service.GetDescription();
        }

        public class DescribedService : ScmService
        {
            public DescribedService(string machineName, string serviceName) : base(machineName, serviceName)
            {
            }

            public void SetDescription(string description)
            {
                var info = new ScmNative.SERVICE_DESCRIPTION { lpDescription = description };
                if (!ScmNative.ChangeServiceConfig2(RequireService(), ScmNative.SERVICE_CONFIG_DESCRIPTION, ref info))
                    throw ScmNative.LastError($"Failed to set the description of the service {ServiceName}");
            }

            public string GetDescription()
            {
                // With no buffer, this call only reports the size needed. Its failure is expected
                // and ignored.
                ScmNative.QueryServiceConfig2(RequireService(), ScmNative.SERVICE_CONFIG_DESCRIPTION, IntPtr.Zero, 0, out var needed);
                var buffer = Marshal.AllocHGlobal(needed);
                try
                {
                    if (!ScmNative.QueryServiceConfig2(RequireService(), ScmNative.SERVICE_CONFIG_DESCRIPTION, buffer, needed, out _))
                        throw ScmNative.LastError($"Failed to read the description of the service {ServiceName}");
                    // The description points into buffer, so PtrToStructure copies it into a
                    // managed string before buffer is freed.
                    return Marshal.PtrToStructure<ScmNative.SERVICE_DESCRIPTION>(buffer).lpDescription;
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
        }
    }
}
