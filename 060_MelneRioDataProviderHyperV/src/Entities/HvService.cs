/*
 * Holds one service's WMI properties and turns the string values WMI reports into typed enums.
 * Parse reads a ManagementObject's service fields by property name and passes each coded text
 * field through the matching Parse helper. The IHvService interface sees the enum properties as
 * plain ints through explicit implementations.
 */
using System;
using System.Management;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;
using MelneRio.Enums;

namespace MelneRio.DataProvider.HyperV.Entities
{
    internal class HvService : IHvService
    {
        #region Properties

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Path { get; set; }

        public uint ProcessId { get; set; }

        public string Description { get; set; }

        public string StartName { get; set; }

        public bool Started { get; set; }

        public DateTime InstallDate { get; set; }

        #region State

        /// <summary>
        /// Each explicit interface member exposes its enum as the underlying int, so IHvService
        /// callers get numbers while the class keeps typed values.
        /// </summary>
        int IHvService.State => (int)State;
        public HvServiceState State { get; set; }

        #endregion

        #region StartMode

        int IHvService.StartMode => (int)StartMode;
        public HvServiceStartMode StartMode { get; set; }

        #endregion

        #region Type

        int IHvService.Type => (int)Type;
        public HvServiceType Type { get; set; }

        #endregion

        #region ErrorControl

        int IHvService.ErrorControl => (int)ErrorControl;
        public HvServiceErrorControl ErrorControl { get; set; }

        #endregion

        #endregion

        #region Constructor

        internal HvService()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Text properties are cast straight to string, so an absent WMI value becomes null.
        /// ProcessId falls back to 0 when the value is not a uint.
        /// </summary>
        public static HvService Parse(ManagementObject src) => new HvService
        {
            Name = (string)src["Name"],
            Description = (string)src["Description"],
            DisplayName = (string)src["DisplayName"],
            ErrorControl = ParseServiceErrorControl((string)src["ErrorControl"]),
            Path = (string)src["PathName"],
            ProcessId = src["ProcessId"] as uint? ?? 0,
            Type = ParseServiceType((string)src["ServiceType"]),
            StartMode = ParseServiceStartMode((string)src["StartMode"]),
            StartName = (string)src["StartName"],
            State = ParseServiceState((string)src["State"])
        };

        /// <summary>
        /// Matching is exact and case-sensitive; any other text, including null, yields Unknown.
        /// </summary>
        public static HvServiceStartMode ParseServiceStartMode(string value)
        {
            switch (value)
            {
                case "Auto":
                    return HvServiceStartMode.Auto;
                case "Boot":
                    return HvServiceStartMode.Boot;
                case "System":
                    return HvServiceStartMode.System;
                case "Manual":
                    return HvServiceStartMode.Manual;
                case "Disabled":
                    return HvServiceStartMode.Disabled;
                default:
                    return HvServiceStartMode.Unknown;
            }
        }
        /// <summary>
        /// Maps the seven state strings one to one; unrecognized or null input gives Unknown rather
        /// than throwing.
        /// </summary>
        public static HvServiceState ParseServiceState(string value)
        {
            switch (value)
            {
                case "Stopped":
                    return HvServiceState.Stopped;
                case "Start Pending":
                    return HvServiceState.StartPending;
                case "Stop Pending":
                    return HvServiceState.StopPending;
                case "Running":
                    return HvServiceState.Running;
                case "Continue Pending":
                    return HvServiceState.ContinuePending;
                case "Pause Pending":
                    return HvServiceState.PausePending;
                case "Paused":
                    return HvServiceState.Paused;
                default:
                    return HvServiceState.Unknown;
            }
        }

        /// <summary>
        /// Same exact-match rule as the other helpers: only the four listed words map to a value,
        /// and everything else becomes Unknown.
        /// </summary>
        public static HvServiceErrorControl ParseServiceErrorControl(string value)
        {
            switch (value)
            {
                case "Ignore":
                    return HvServiceErrorControl.Ignore;
                case "Normal":
                    return HvServiceErrorControl.Normal;
                case "Severe":
                    return HvServiceErrorControl.Severe;
                case "Critical":
                    return HvServiceErrorControl.Critical;
                default:
                    return HvServiceErrorControl.Unknown;
            }
        }

        /// <summary>
        /// Unlike the other helpers, this one has no Unknown fallback: an unrecognized or null
        /// service type is reported as OwnProcess.
        /// </summary>
        public static HvServiceType ParseServiceType(string value)
        {
            switch (value)
            {
                case "Kernel Driver":
                    return HvServiceType.KernelDriver;
                case "File System Driver":
                    return HvServiceType.FileSystemDriver;
                case "Adapter":
                    return HvServiceType.Adapter;
                case "Recognizer Driver":
                    return HvServiceType.RecognizerDriver;
                case "Own Process":
                    return HvServiceType.OwnProcess;
                case "Share Process":
                    return HvServiceType.ShareProcess;
                case "Interactive Process":
                    return HvServiceType.InteractiveProcess;
                default:
                    return HvServiceType.OwnProcess;
            }
        }
        #endregion
    }
}
