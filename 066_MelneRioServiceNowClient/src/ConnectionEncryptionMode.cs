namespace MelneRio.ServiceNow.Client;

/// <summary>
/// The values of the common setting DatabaseConnectionEncryptionMode (an int): how the connection to SQL
/// Server is encrypted.
/// </summary>
internal static class ConnectionEncryptionMode
{
    public const int Disabled = 0;
    public const int Enabled = 1;
    public const int Strict = 2;
}
