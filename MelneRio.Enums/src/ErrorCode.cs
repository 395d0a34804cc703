namespace MelneRio.Enums
{
    /// <summary>
    /// HRESULT-style result codes. The first block has the values of the monitor's gRPC contract
    /// (MelneRio.Proto.ErrorCode), which BaseUiException maps to HTTP codes by number. The second
    /// block gives the Windows names that callers use the same values (E_ACCESSDENIED is
    /// 0x80070005, ERROR_NOT_FOUND is HRESULT_FROM_WIN32(1168) and so on); the third block holds
    /// codes of the collectors and data providers, numbered on from the contract's own range.
    /// </summary>
    public enum ErrorCode
    {
        None = 0,
        NotImplemented = -2147467263,
        Fail = -2147467259,
        Unexpected = -2147418113,
        NotFound = -2147023728,
        Timeout = -2147467234,
        FileNotFound = -2147024894,
        InvalidOperation = -2147020579,
        InvalidArgument = -2147024809,
        AccessDenied = -2147024891,
        NotSupported = -2147024846,
        DatabaseFailure = -2147020583,
        TimeSkew = -2146893020,
        OperationCancelled = -2147023673,
        ConnectionRefused = -2147014835,
        ConnectionTimedOut = -2147014836,
        InsufficientLicense = -2137260031,
        RequestCommFailure = -2137260030,
        RequestTimeout = -2137260029,
        TreeLoadFailed = -2137260028,
        NoDataAvailable = -2137260027,
        HostAlreadyRegistered = -2137260026,
        InsufficientCeLicense = -2137260025,
        InsufficientLoganLicense = -2137260024,
        UnprocessableContent = -2137260023,
        AgentInstallNotPermitted = -2137260022,

        Success = None,
        NoError = None,
        E_ACCESSDENIED = AccessDenied,
        E_AccessDenied = AccessDenied,
        E_INVALIDARG = InvalidArgument,
        INVALID_ARG = InvalidArgument,
        ERROR_NOT_FOUND = NotFound,
        ErrorNotFound = NotFound,
        NOT_FOUND = NotFound,
        ERROR_INVALID_OPERATION = InvalidOperation,
        ErrorInvalidOperation = InvalidOperation,
        ERROR_NOT_SUPPORTED = NotSupported,
        ErrorNotSupported = NotSupported,
        SEC_E_TIME_SKEW = TimeSkew,
        ClockSkewTooGreat = TimeSkew,
        RPC_S_SERVER_UNAVAILABLE = -2147023174,
        CO_E_RPC_SERVER_UNAVAILABLE = RPC_S_SERVER_UNAVAILABLE,

        E_TargetUnavailable = -2137260021,
        E_TrustSocketCertificateRejected = -2137260020,
        ServerNotConnected = -2137260019,
        ConnectionFailed = -2137260018,
        HResultAttached = -2137260017,
        ScvmmUnsupported = -2137260016,
        COMADD_E_VERSION = -2137260015,
        COMADD_E_PRODUCTVERSION = -2137260014,
        DataProviderNotImplementedVcdServerVersion = -2137260013,
    }
}
