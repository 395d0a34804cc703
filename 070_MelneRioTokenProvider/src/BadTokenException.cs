using System;
using System.Text;

using Microsoft.IdentityModel.Tokens;

namespace MelneRio.TokenProvider;

/// <summary>
/// A common parent for negative authorization responses. All xxxToken exceptions end with "Token" for easier request error handling.
/// HTTP server returns 401-Unauthorized in this case.
/// </summary>
public class BadTokenException : SecurityTokenException
{
    /// <summary>
    /// 400 applies only when neither the caller nor the inner exception's Data supplies an HTTP
    /// code.
    /// </summary>
    private const int DefaultHttpCode = 400;

    /// <summary>
    /// Authorization token became invalid after restart or user changes and cannot be renewed by client code itself.
    /// </summary>
    public const int ErrorCodeAccessDenied = unchecked((int)0x80070005);

    /// <summary>
    /// Values are kept in Exception.Data rather than fields, so they travel with the exception and
    /// ToString prints them.
    /// </summary>
    public string? TextForUi
    {
        get => Data["TextForUi"] as string;
        protected set => Data["TextForUi"] = value;
    }

    public int? HttpCode
    {
        get => Data["HttpCode"] as int?;
        protected set => Data["HttpCode"] = value;
    }

    public string? TypeName
    {
        get => Data["TypeName"] as string;
        protected set => Data["TypeName"] = value;
    }

    public BadTokenException(string uiText, int? httpCode = null, int? hResult = null, Exception? innerException = null)
        : base(uiText, innerException)
    {
        // With no hResult given, HResult is ErrorCodeAccessDenied.
        HResult = hResult ?? ErrorCodeAccessDenied;
        TextForUi = uiText;
        // Order of precedence: explicit httpCode, then an "HttpCode" int in the inner exception's
        // Data, then 400.
        HttpCode = httpCode ?? ((innerException?.Data["HttpCode"] as int?) ?? DefaultHttpCode);
        // Holds the runtime subclass name, not "BadTokenException".
        TypeName = GetType().Name;
    }

    /// <summary>
    /// The form the provider's own code calls: the HTTP code by name (httpErrorCode) and the inner exception
    /// third, with the default HResult.
    /// </summary>
    public BadTokenException(string uiText, int? httpErrorCode, Exception? innerException = null)
        : this(uiText, httpErrorCode, null, innerException)
    {
    }

    public override string ToString()
    {
        StringBuilder sb = new(base.ToString());
        foreach (System.Collections.DictionaryEntry de in Data)
        {
            sb.Append($"\r\n\t{de.Key}: {de.Value}");
        }
        return sb.ToString();
    }
}
