namespace Cyleno.MailService;

/// <summary>
/// Options of the mail service; the host sets none of them yet.
/// </summary>
public class MailServiceOptions
{
}
