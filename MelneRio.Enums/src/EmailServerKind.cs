namespace MelneRio.Enums
{
    /// <summary>
    /// The kind of mail server of the email settings ("Email Server type"), stored as an int; the
    /// values are those of the monitor's gRPC contract (MelneRio.Proto EmailServerKind: None, Smtp,
    /// Google, Azure) under the names the reporter uses.
    /// </summary>
    public enum EmailServerKind
    {
        UnknownServer = 0,
        Smtp = 1,
        GoogleOauth = 2,
        AzureOauth = 3
    }
}
