// Stand-in for Windows WMI (System.Management) used on Linux, backed by a repository file: WMI errors.
using System;
using System.Text.RegularExpressions;

namespace System.Management;

/// <summary>WMI status codes (WBEM_E_*), with their real values.</summary>
public enum ManagementStatus
{
    NoError = 0,
    Failed = unchecked((int)0x80041001),
    NotFound = unchecked((int)0x80041002),
    AccessDenied = unchecked((int)0x80041003),
    ProviderFailure = unchecked((int)0x80041004),
    InvalidParameter = unchecked((int)0x80041008),
    NotAvailable = unchecked((int)0x80041009),
    CriticalError = unchecked((int)0x8004100A),
    InvalidNamespace = unchecked((int)0x8004100E),
    InvalidClass = unchecked((int)0x80041010),
    ProviderNotFound = unchecked((int)0x80041011),
    InvalidProviderRegistration = unchecked((int)0x80041012),
    ProviderLoadFailure = unchecked((int)0x80041013),
    InitializationFailure = unchecked((int)0x80041014),
    InvalidOperation = unchecked((int)0x80041016),
    InvalidQuery = unchecked((int)0x80041017),
    InvalidMethod = unchecked((int)0x8004102E),
    ShuttingDown = unchecked((int)0x80041033),
    OutOfDiskSpace = unchecked((int)0x8004103B),
    LocalCredentials = unchecked((int)0x80041064)
}

/// <summary>
/// A WMI error. ErrorInformation is the __ExtendedStatus object WMI attaches: Operation, ParameterInfo, Description
/// and StatusCode.
/// </summary>
public class ManagementException : SystemException
{
    public ManagementException(string message, Exception innerException) : base(message, innerException)
    {
    }

    internal ManagementException(ManagementStatus status, string operation, string parameterInfo)
        : base(Describe(status) + (string.IsNullOrEmpty(parameterInfo) ? string.Empty : " (" + parameterInfo + ")"))
    {
        ErrorCode = status;
        var information = new WbemObject("__ExtendedStatus", null, null, false);
        information.Set("Operation", operation);
        information.Set("ParameterInfo", parameterInfo);
        information.Set("Description", Message);
        information.Set("StatusCode", unchecked((uint)status));
        ErrorInformation = new ManagementBaseObject(information);
    }

    public ManagementStatus ErrorCode { get; }

    public ManagementBaseObject ErrorInformation { get; }

    /// <summary>"InvalidNamespace" gives "Invalid namespace".</summary>
    private static string Describe(ManagementStatus status)
    {
        var words = Regex.Replace(status.ToString(), "(?<=[a-z])([A-Z])", " $1").ToLowerInvariant();
        return char.ToUpperInvariant(words[0]) + words.Substring(1);
    }
}
