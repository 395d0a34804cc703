namespace Cyleno.MailService.MailApi;

public class PrepareSignInRequest
{
    public PrepareSignInRequest(OAuth2ClientSettings clientSettings, string state, string redirectUri, PrepareSignInRequestPrompt prompt)
    {
        ClientSettings = clientSettings;
        State = state;
        RedirectUri = redirectUri;
        Prompt = prompt;
    }

    public OAuth2ClientSettings ClientSettings { get; }

    /// <summary>
    /// The request id echoed back by the provider; a new one is made when it is null.
    /// </summary>
    public string State { get; }

    public string RedirectUri { get; }

    public PrepareSignInRequestPrompt Prompt { get; }
}

public enum PrepareSignInRequestPrompt
{
    Consent
}

public class PrepareSignInResponse
{
    public PrepareSignInResponse(string location, string requestId)
    {
        Location = location;
        RequestId = requestId;
    }

    /// <summary>
    /// The provider's sign-in page the user is sent to.
    /// </summary>
    public string Location { get; }

    public string RequestId { get; }
}

public class CompleteSignInResult
{
    public CompleteSignInResult(OAuth2Credential credential)
    {
        Credential = credential;
    }

    public OAuth2Credential Credential { get; }
}
