/*
 * Defines the specific deployment exceptions, each a sealed DeployGException that fixes its error
 * code from DeployErrors.Generic and supplies a default or caller-given message.
 * GNotImplementedException, GInvalidAgentStateException and GInvalidOperationException all use
 * ERROR_INVALID_OPERATION, so only their .NET type tells them apart, and that type is lost when
 * GetFromXml rebuilds an error from XML. Each class has a private serialization constructor that
 * defers to the base, and only GOperationFailedException adds a field of its own to the stream.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;

namespace MelneRio.Agent.Deployment.Common
{
    [Serializable]
    public sealed class GInvalidParameterException : DeployGException
    {
        /// <summary>
        /// Records the name under the detail key "parameterName" and also puts it into the message
        /// text.
        /// </summary>
        public GInvalidParameterException(string parameterName)
            : base(DeployErrors.Generic.ERROR_INVALID_PARAMETER, $"One or more parameters are not valid. Parameter name: {parameterName}", CreateErrorDetails(parameterName))
        { }

        /// <summary>
        /// Adds the offending value under "actualValue". With two string arguments the compiler
        /// picks the (message, parameterName) overload instead, so new
        /// GInvalidParameterException("port", "abc") makes "port" the message and "abc" the
        /// parameter name. Cast the value to object to reach this overload.
        /// </summary>
        public GInvalidParameterException(string parameterName, object actualValue)
            : base(DeployErrors.Generic.ERROR_INVALID_PARAMETER, $"One or more parameters are not valid. Parameter name: {parameterName}", CreateErrorDetails(parameterName, actualValue))
        { }

        public GInvalidParameterException(string message, string parameterName)
            : base(DeployErrors.Generic.ERROR_INVALID_PARAMETER, message, CreateErrorDetails(parameterName))
        { }

        /// <summary>
        /// The value may be null; DeployGException.ToString prints such an entry as &lt;NULL&gt;,
        /// and ExceptionXElement writes it as "null".
        /// </summary>
        private static ErrorDetails CreateErrorDetails(string parameterName, object actualValue)
        {
            return new ErrorDetails(new Dictionary<string, object>
                {
                    { "parameterName", parameterName },
                    { "actualValue", actualValue }
                });
        }

        private static ErrorDetails CreateErrorDetails(string parameterName)
        {
            return new ErrorDetails(new Dictionary<string, object>
                {
                    { "parameterName", parameterName }
                });
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        private GInvalidParameterException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public sealed class GOperationFailedException : DeployGException
    {
        /// <summary>
        /// Stays zero unless the (message, reason) constructor is used. It goes into binary
        /// serialization only; the XML record does not carry it.
        /// </summary>
        public readonly int Reason;

        public GOperationFailedException(string message)
            : base(DeployErrors.Generic.ERROR_OPERATIONFAILED, message)
        { }

        public GOperationFailedException(string message, int reason)
            : base(DeployErrors.Generic.ERROR_OPERATIONFAILED, message)
        {
            Reason = reason;
        }
        
        /// <summary>
        /// Cause is assigned after the base constructor, which set none because no inner exception
        /// was passed. A null cause makes the ExceptionInfo constructor throw
        /// ArgumentNullException.
        /// </summary>
        public GOperationFailedException(Exception cause)
            : base(DeployErrors.Generic.ERROR_OPERATIONFAILED, "An error occurred during execute operation.")
        {
            this.Cause = new ExceptionInfo(cause);
        }
        
        public GOperationFailedException(string message, Exception cause)
            : base(DeployErrors.Generic.ERROR_OPERATIONFAILED, message)
        {
            this.Cause = new ExceptionInfo(cause);
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        private GOperationFailedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // GetInt32 throws if the stream holds no "Reason" value, so the data must have been
            // written by GetObjectData below.
            Reason = info.GetInt32("Reason");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException(nameof(info));

            // Written under the same name the serialization constructor reads, before the base
            // class adds its own values.
            info.AddValue("Reason", Reason);
            base.GetObjectData(info, context);
        }
    }

    [Serializable]
    public sealed class GInvalidOperationException : DeployGException
    {
        public GInvalidOperationException(string message)
            : base(DeployErrors.Generic.ERROR_INVALID_OPERATION, message)
        { }

        public GInvalidOperationException(string message, Exception cause)
            : base(DeployErrors.Generic.ERROR_INVALID_OPERATION, message)
        {
            this.Cause = new ExceptionInfo(cause);
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        private GInvalidOperationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public sealed class GNotImplementedException : DeployGException
    {
        public GNotImplementedException()
            : base(DeployErrors.Generic.ERROR_INVALID_OPERATION, "Not implemented.")
        { }

        public GNotImplementedException(string message)
            : base(DeployErrors.Generic.ERROR_INVALID_OPERATION, message)
        { }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        private GNotImplementedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public sealed class GObjectAlreadyExistException : DeployGException
    {
        public GObjectAlreadyExistException()
            : base(DeployErrors.Generic.ERROR_OBJECT_EXIST, "Already exist.")
        { }

        public GObjectAlreadyExistException(string message)
            : base(DeployErrors.Generic.ERROR_OBJECT_EXIST, message)
        { }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        private GObjectAlreadyExistException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public sealed class GAccessIsDeniedException : DeployGException
    {
        public GAccessIsDeniedException()
            : base(DeployErrors.Generic.ERROR_ACCESS_IS_DENIED, "Access is denied.")
        { }

        public GAccessIsDeniedException(string message)
            : base(DeployErrors.Generic.ERROR_ACCESS_IS_DENIED, message)
        { }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        private GAccessIsDeniedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
    
    [Serializable]
    public sealed class GInvalidAgentStateException : DeployGException
    {
        public GInvalidAgentStateException()
            : base(DeployErrors.Generic.ERROR_INVALID_OPERATION, "Invalid agent state.")
        { }

        public GInvalidAgentStateException(string message)
            : base(DeployErrors.Generic.ERROR_INVALID_OPERATION, message)
        { }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        private GInvalidAgentStateException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
