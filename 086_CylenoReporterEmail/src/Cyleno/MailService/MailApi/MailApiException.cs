using System;

namespace Cyleno.MailService.MailApi;

/// <summary>
/// A failure reported by the mail server or the provider. HResult AuthenticationFailed (6) means
/// the credentials or tokens were refused, or there are none yet.
/// </summary>
public class MailApiException : Exception
{
    public const int AuthenticationFailed = 6;

    public MailApiException(string message, int hresult = 0, Exception innerException = null)
        : base(message, innerException)
    {
        HResult = hresult;
    }
}
