using System;

namespace Cyleno.Deployment.Implementation.Common;

/// <summary>
/// Ids of the engine's own transports and task types (the actions its task list builders add).
/// </summary>
public static class TaskNames
{
    /// <summary>
    /// Transport and action ids share one prefix and differ only in the last two hex digits, so any
    /// new id must not reuse an existing ending.
    /// </summary>
    public static class ExecutionTransportType
    {
        /// <summary>
        /// The machine the engine runs on.
        /// </summary>
        public static readonly Guid Local = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D10");
    }

    /// <summary>
    /// Action ids run from 21 to 2B in hex. Tasks are matched by these values, not by the field
    /// names, so existing values must stay as they are.
    /// </summary>
    public static class Actions
    {
        public static readonly Guid Log = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D21");
        public static readonly Guid LogEvent = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D22");
        public static readonly Guid LogError = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D23");
        public static readonly Guid LogProgress = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D24");
        public static readonly Guid FormatString = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D25");
        public static readonly Guid CopyStoreValue = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D26");
        public static readonly Guid Throw = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D27");
        public static readonly Guid ThrowLastException = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D28");
        public static readonly Guid Wait = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D29");
        public static readonly Guid DeleteFile = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D2A");
        public static readonly Guid CheckFileSignature = new("6B1D2A8E-7C1F-4F43-A55E-3E0C2C1B8D2B");
    }
}
