namespace MelneRio.Enums
{
    /// <summary>
    /// The kind of mail server of the email settings ("Email Server type"), stored as an int; the
    /// values are those of the monitor's gRPC contract (MelneRio.Proto EmailServerKind: None, Smtp,
    /// Google, Azure) under the names the reporter uses. The reporter's email part reads each kind
    /// under several spellings: UnknownServer/GoogleOauth/AzureOauth (EmailService), None/GoogleOAuth/
    /// AzureOAuth (its converters and audit), Unknown/Google/Azure (its validators) and
    /// Password/OAuth2Google/OAuth2Azure (its mail-service converters); they name the same kinds.
    /// </summary>
    public enum EmailServerKind
    {
        UnknownServer = 0,
        Smtp = 1,
        GoogleOauth = 2,
        AzureOauth = 3,
        None = UnknownServer,
        Unknown = UnknownServer,
        Password = Smtp,
        GoogleOAuth = GoogleOauth,
        Google = GoogleOauth,
        OAuth2Google = GoogleOauth,
        AzureOAuth = AzureOauth,
        Azure = AzureOauth,
        OAuth2Azure = AzureOauth
    }
}
