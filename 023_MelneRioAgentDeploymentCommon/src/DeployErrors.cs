namespace MelneRio.Agent.Deployment.Common
{
    /// <summary>
    /// Error codes of deployment results; a command's code is the deployment service's exit code. Generic codes are
    /// the Windows system error codes of the same meaning; the deployment service's own codes have the customer bit
    /// (0x20000000) set, so they never collide with system codes.
    /// </summary>
    public static class DeployErrors
    {
        public static class Generic
        {
            public const int ERROR_SUCCESS = 0;
            public const int ERROR_ACCESS_IS_DENIED = 5;
            public const int ERROR_INVALID_PARAMETER = 87;
            /// <summary>ERROR_FUNCTION_FAILED.</summary>
            public const int ERROR_OPERATIONFAILED = 1627;
            public const int ERROR_INVALID_OPERATION = 4317;
            /// <summary>ERROR_OBJECT_ALREADY_EXISTS.</summary>
            public const int ERROR_OBJECT_EXIST = 5010;
        }

        public static class Deploy
        {
            private const int Customer = 0x20000000;

            /// <summary>The service was started without a command.</summary>
            public const int ERROR_INVALID_COMMANDLINE = Customer | 1;
            /// <summary>The command is none the service knows.</summary>
            public const int ERROR_UNKNOWN_COMMAND = Customer | 2;
            /// <summary>The result could not be written where the caller reads it.</summary>
            public const int ERROR_SET_RESULT = Customer | 3;
            /// <summary>An exception that is no deployment error.</summary>
            public const int ERROR_UNEXPECTED = Customer | 4;
        }
    }
}
