using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace MelneRio.Agent.Deployment.Common.Services
{
    /// <summary>
    /// One Windows service on a machine (null or empty: this one), through the service control manager. Connect
    /// must come first; IsServiceExist then tells whether the service is installed.
    /// </summary>
    public class ScmService : IDisposable
    {
        private static readonly TimeSpan StateTimeout = TimeSpan.FromSeconds(60);
        private IntPtr _manager;
        private IntPtr _service;

        public ScmService(string serviceName) : this(null, serviceName)
        {
        }

        public ScmService(string machineName, string serviceName)
        {
            MachineName = machineName;
            ServiceName = serviceName;
        }

        public string MachineName { get; }

        public string ServiceName { get; }

        public bool IsServiceExist => _service != IntPtr.Zero;

        /// <summary>
        /// Each read asks the service control manager again. It throws when no service is open.
        /// </summary>
        public ServiceState ServiceState => (ServiceState)QueryStatus().dwCurrentState;

        public void Connect()
        {
            ScmNative.EnsureWindows();
            // Close first so that a second Connect releases the previous handles instead of
            // leaving them open.
            Close();
            // An empty machine name is passed as null, which the service control manager takes as
            // the local machine.
            _manager = ScmNative.OpenSCManager(string.IsNullOrEmpty(MachineName) ? null : MachineName, null, ScmNative.SC_MANAGER_ALL_ACCESS);
            if (_manager == IntPtr.Zero)
                throw ScmNative.LastError($"Failed to connect to the service control manager of {MachineName ?? "this machine"}");
            _service = ScmNative.OpenService(_manager, ServiceName, ScmNative.SERVICE_ALL_ACCESS);
            // A missing service is not an error here. _service stays zero, IsServiceExist reports
            // false, and every call through RequireService throws InvalidOperationException.
            if (_service == IntPtr.Zero && Marshal.GetLastWin32Error() != ScmNative.ERROR_SERVICE_DOES_NOT_EXIST)
                throw ScmNative.LastError($"Failed to open the service {ServiceName}");
        }

        public void StartService(params string[] args)
        {
            if (!ScmNative.StartService(RequireService(), args?.Length ?? 0, args))
                throw ScmNative.LastError($"Failed to start the service {ServiceName}");
        }

        /// <summary>
        /// Asks the service to stop and waits until it has; throws TimeoutException when it does not in time.
        /// </summary>
        public void StopService()
        {
            var status = new ScmNative.SERVICE_STATUS();
            if (!ScmNative.ControlService(RequireService(), ScmNative.SERVICE_CONTROL_STOP, ref status))
                throw ScmNative.LastError($"Failed to stop the service {ServiceName}");
            // ControlService only sends the request. The wait makes StopService return only once
            // the service is Stopped, or throw after 60 seconds.
            WaitForState(ServiceState.Stopped, StateTimeout);
        }

        /// <summary>
        /// Waits until the service is in state; throws TimeoutException when it is not within timeout.
        /// </summary>
        public void WaitForState(ServiceState state, TimeSpan timeout)
        {
            var deadline = DateTime.UtcNow + timeout;
            // The state is checked before the deadline, so even a zero timeout returns when the
            // service is already in the state. Otherwise it polls every 250 ms.
            while (ServiceState != state)
            {
                if (DateTime.UtcNow > deadline)
                    throw new TimeoutException($"The service {ServiceName} did not reach the state {state} within {timeout}.");
                Thread.Sleep(250);
            }
        }

        internal ScmNative.SERVICE_STATUS QueryStatus()
        {
            var status = new ScmNative.SERVICE_STATUS();
            if (!ScmNative.QueryServiceStatus(RequireService(), ref status))
                throw ScmNative.LastError($"Failed to query the service {ServiceName}");
            return status;
        }

        protected IntPtr Manager => _manager != IntPtr.Zero ? _manager : throw new InvalidOperationException("Connect first.");

        protected IntPtr Service
        {
            get => _service;
            set => _service = value;
        }

        protected IntPtr RequireService()
            => _service != IntPtr.Zero ? _service : throw new InvalidOperationException($"The service {ServiceName} does not exist or is not connected.");

        private void Close()
        {
            if (_service != IntPtr.Zero)
                ScmNative.CloseServiceHandle(_service);
            if (_manager != IntPtr.Zero)
                ScmNative.CloseServiceHandle(_manager);
            // The fields are zeroed so that a later Close or Dispose does not close the same
            // handles twice.
            _service = IntPtr.Zero;
            _manager = IntPtr.Zero;
        }

        public void Dispose()
        {
            // Close calls the service control manager, which exists only on Windows.
            if (OperatingSystem.IsWindows())
                Close();
            GC.SuppressFinalize(this);
        }
    }
}
