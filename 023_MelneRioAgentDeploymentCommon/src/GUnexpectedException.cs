using System;
using System.Security.Permissions;

namespace MelneRio.Agent.Deployment.Common
{
    /// <summary>
    /// Wraps an exception that is no deployment error, so it reaches the caller as a deployment result.
    /// </summary>
    [Serializable]
    public sealed class GUnexpectedException : DeployGException
    {
        public GUnexpectedException(string message, Exception cause)
            : base(DeployErrors.Deploy.ERROR_UNEXPECTED, message)
        {
            this.Cause = new ExceptionInfo(cause);
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        private GUnexpectedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
