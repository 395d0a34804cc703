/*
 * Sends email messages and checks SMTP server settings using MailKit and MimeKit. SendAsync builds
 * a MIME message with PrepareMessage, opens a connection through ConnectAsync, sends, disconnects,
 * and turns failures into the email exception types. ConnectAsync checks the settings, connects
 * with the TLS mode chosen from them, and logs in, falling back to NTLM or to no login.
 * TestConnectionAsync uses the same connect path without sending. A nested logger writes the SMTP
 * exchange at verbose level and masks detected credentials in client traffic.
 */
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

using MailKit;
using MailKit.Net.Smtp;
using MailKit.Security;

using MimeKit;

using Serilog;

using MelneRio.Enums;
using MelneRio.NetSec;
using SelvoVio;
using Cyleno.Reporter.Email.Exceptions;
using Cyleno.Reporter.Email.Utilities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Email.Smtp;

/// <summary>
/// Keeps no connection between calls: each send or test creates its own SmtpClient and disposes it
/// before returning, so one instance can serve many calls.
/// </summary>
public class MailKitEmailService : IDisposable, IAsyncDisposable
{
    private readonly INetSecPolicy _netSecPolicy;

    private ILogger Log { get; }

    public MailKitEmailService(ILogger log, INetSecPolicy netSecPolicy)
    {
        _netSecPolicy = netSecPolicy;

        Log = log.ForSourceContext(GetType().Name);
    }

    /// <summary>
    /// Failures are split into two stages. Message-building errors always become
    /// EmailFailedToSendException. Connect and send errors are mapped by type, and exceptions for
    /// which IsUiException is true pass through unchanged.
    /// </summary>
    public async Task SendAsync(EmailMessage emailMessage, DbEmailSettingsServer emailServer, CancellationToken cancel = default)
    {
        using var logOp = Log.Operation();

        MimeMessage mimeMessage;
        try
        {
            // Builds the message before connecting, so bad recipient or sender text fails without
            // opening a socket.
            mimeMessage = PrepareMessage(emailServer.SendFrom, emailMessage);
        }
        catch (Exception ex)
        {
            Log.Error(ex);
            throw new EmailFailedToSendException("Failed to send an email. Unable to generate email content.", inner: ex);
        }
        try
        {
            using var client = await ConnectAsync(emailServer, cancel);
            var options = new FormatOptions();
            // The seven-bit constraint changes the message's transfer encodings, so it must run
            // before SendAsync serializes it with these options.
            if (CommonSettings.EmailForceSmtp7BitEncoding)
            {
                // constrain content transfer encoding of all MIME parts
                mimeMessage.Prepare(EncodingConstraint.SevenBit);
                // force quoting SMTP header values to Base64 if non-ascii
                options.AlwaysQuoteParameterValues = true;
            }
            await client.SendAsync(options, mimeMessage, cancel);
            // Passing true sends QUIT before closing the connection; the using declaration then
            // disposes the client.
            await client.DisconnectAsync(true, cancel);
        }
        catch (Exception ex)
        {
            Log.Error(ex);
            if (ex.IsUiException())
            {
                throw;
            }

            switch (ex)
            {
                // MailKit raises this when the server demands a login that did not happen, for
                // example after ConnectAsync gave up on authentication and went on without it.
                case ServiceNotAuthenticatedException:
                    throw new EmailServerAuthenticationException(inner: ex);
                case SmtpCommandException smtpEx:
                    // The status code is checked first. A 552 ExceededStorageAllocation reply
                    // gives the size message whatever the ErrorCode is, and any other code is
                    // resolved by ErrorCode.
                    var finalMessage =
                        smtpEx.StatusCode == SmtpStatusCode.ExceededStorageAllocation ? "Failed to send email. Maximum allowed email message size configured on SMTP server exceeded"
                        : smtpEx.ErrorCode switch
                        {
                            SmtpErrorCode.RecipientNotAccepted => "Failed to send email. Incorrect recipient address.",
                            SmtpErrorCode.SenderNotAccepted => "Failed to send email. Incorrect sender address.",
                            SmtpErrorCode.MessageNotAccepted => "Failed to send email. Unexpected error occurred. Make sure that mail server settings are configured properly.",
                            _ => "Failed to send email. Make sure that mail server settings are configured properly.",
                        };

                    Log.Error("{Message} StatusCode: {Status} ErrorCode: {Error}", finalMessage, smtpEx.StatusCode, smtpEx.ErrorCode);
                    throw new EmailInvalidConfigurationException(finalMessage, smtpEx);
                default:
                    throw new EmailFailedToSendException(inner: ex);
            }
        }
    }

    /// <summary>
    /// Connects to SMTP server and disconnect.
    /// Throws exceptions if something goes wrong.
    /// </summary>
    public async Task TestConnectionAsync(DbEmailSettingsServer emailServer, CancellationToken cancel = default)
    {
        using var logOp = Log.Operation();

        try
        {
            using var client = await ConnectAsync(emailServer, cancel);
            await client.DisconnectAsync(true, cancel);
        }
        catch (Exception ex)
        {
            Log.Error(ex);
            if (ex.IsUiException())
            {
                throw;
            }
            // Any non-UI failure is reported as a configuration problem with a null message,
            // wrapping the original exception.
            throw new EmailInvalidConfigurationException(message: null, inner: ex);
        }
    }

    /// <summary>
    /// Parses the recipients into a throwaway message, so the result matches what a send would
    /// address. Blank fields add no one, and a malformed list throws from the parser instead of
    /// returning false.
    /// </summary>
    public bool HaveAnyRecipient(EmailMessage emailMessage)
    {
        var messageDummy = new MimeMessage();
        FillRecipients(messageDummy, emailMessage);

        return messageDummy.To?.Count > 0 ||
               messageDummy.Cc?.Count > 0 ||
               messageDummy.Bcc?.Count > 0;
    }

    private async Task<SmtpClient> ConnectAsync(DbEmailSettingsServer emailServer, CancellationToken cancel = default)
    {
        // Settings are validated before a client is created, so these exceptions need no cleanup.
        if (emailServer.ServerType != EmailServerKind.Smtp)
        {
            throw new EmailInvalidConfigurationException();
        }

        if (emailServer.ServerAddress.IsEmpty())
        {
            throw new EmailInvalidConfigurationException("SMTP server hostname is not set");
        }

        if (emailServer.SendFrom.IsEmpty())
        {
            throw new EmailInvalidConfigurationException("\"From\" field is not set");
        }

        // A positive TimeoutMs is used as given, for example 30000 stays 30000. A null, zero or
        // negative value falls back to EmailConstants.ConnectionTimeout in milliseconds.
        var client = new SmtpClient(new MailKitLogProvider(Log))
        {
            Timeout = emailServer.TimeoutMs is > 0 ? emailServer.TimeoutMs.Value : (int)EmailConstants.ConnectionTimeout.TotalMilliseconds
        };

        client.AuthenticationMechanisms.Remove("XOAUTH2");
        client.Capabilities &= ~SmtpCapabilities.Pipelining;

        try
        {
            var uriBuilder = new UriBuilder(emailServer.ServerAddress.Contains("://")
                ? emailServer.ServerAddress
                : "smtp://" + emailServer.ServerAddress);
            if (uriBuilder.Port <= 0)
            {
                uriBuilder.Port = 25;
            }

            var host = uriBuilder.Host;
            var port = uriBuilder.Port;
            // An IPv6 literal is replaced by IPAddress's own string form, so the host given to
            // ConnectAsync and to the certificate validator is that form.
            if (IPAddress.TryParse(host, out var ip) &&
                ip.AddressFamily == AddressFamily.InterNetworkV6)
            {
                host = ip.ToString();
            }

            if (!emailServer.SmtpUseSsl)
            {
                await client.ConnectAsync(host, port, SecureSocketOptions.None, cancel);
            }
            else
            {
                // The allowed SSL protocols come from the injected policy. Revocation checking is
                // turned off, so the policy's validator alone decides trust.
                client.SslProtocols = _netSecPolicy.SslProtocols;
                client.CheckCertificateRevocation = false;

                // security validation should have precedence over acquired error.
                client.ServerCertificateValidationCallback = (_, certificate, chain, sslPolicyErrors) =>
                {
                    // A rejected certificate throws instead of returning false. The exception
                    // carries the certificate's friendly name, or its subject when that name is
                    // empty, plus the host and port. It reaches the caller wrapped as the
                    // InnerException of the connect error.
                    if (!_netSecPolicy.ServerCertificateValidator(new KeyValuePair<string, int>(host, port),
                        certificate, chain, sslPolicyErrors))
                    {
                        throw new EmailUntrustedCertException((certificate as X509Certificate2)?.FriendlyName?.EmptyToNull() ?? certificate.Subject, certificate.ToSslCert(host, port));
                    }

                    return true;
                };

                // NB: This MUST be set after setting the server certificate validation callback!!!
                var connectError = await client.ConnectAsync(host, port, SecureSocketOptions.StartTls, cancel)
                    .Returns(() => (Exception?)null).Catch((Exception e) => e, true);
                // STARTTLS is tried first. If it fails for any reason other than a rejected
                // certificate, a second attempt uses TLS from the first byte, which suits servers
                // on implicit-TLS ports. A rejected certificate is not retried, so the second
                // handshake cannot hide the trust decision.
                if (connectError is not null &&
                    connectError.InnerException is not EmailUntrustedCertException)
                {
                    connectError = await client.ConnectAsync(host, port, SecureSocketOptions.SslOnConnect, cancel)
                        .Returns(() => (Exception?)null).Catch((Exception e) => e, true);
                }

                // connectError holds the last attempt's exception, so the second failure wins when
                // both fail.
                if (connectError is not null)
                {
                    throw connectError;
                }
            }

            // Authentication runs in layers. If plain login is unsupported, NTLM is tried when the
            // server advertises it. If that still ends in NotSupportedException, the outer catch
            // logs it and returns an unauthenticated client. Any other authentication error goes
            // to the cleanup catch below.
            if (emailServer.SmtpUseCredentials)
            {
                try
                {
                    try
                    {
                        await client.AuthenticateAsync(emailServer.SmtpUserName, emailServer.SmtpPassword, cancel);
                    }
                    catch (NotSupportedException)
                    {
                        // `This SMTP server does not support username and password authentication.`
                        Log.Warn($"SMTP server '{emailServer.ServerAddress}' does not support basic authentication, " +
                            "failing over to NTLM");

                        if (client.AuthenticationMechanisms.Contains("NTLM"))
                        {
                            var authCommand = new SaslMechanismNtlm(new NetworkCredential(emailServer.SmtpUserName, emailServer.SmtpPassword));
                            await client.AuthenticateAsync(authCommand, cancel);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                catch (NotSupportedException)
                {
                    // `Authentication failed, the server refused all the authentication methods.`
                    Log.Warn($"Failed to authenticate. " +
                        $"SMTP server '{emailServer.ServerAddress}' refused all the authentication methods.");

                    Log.Info($"Attempting to send email without autentification to '{emailServer.ServerAddress}'");
                }
            }

            // Ownership of the connected client passes to the caller, which must dispose it.
            return client;
        }
        catch (Exception e)
        {
            // The client is disposed on every failure path here, so a half-open socket is not left
            // behind before the exception is rethrown or replaced.
            client.Dispose();

            // Unwraps the exception raised inside the validation callback, so callers see
            // EmailUntrustedCertException itself rather than the wrapper from the TLS layer.
            if (e.InnerException is EmailUntrustedCertException emailUntrustedCert)
            {
                throw emailUntrustedCert;
            }

            if (e is SslHandshakeException)
            {
                throw new EmailInvalidConfigurationException($"SSL certificate of the SMTP server \"{emailServer.ServerAddress}\" is either expired or not trusted", inner:e);
            }
            e.IsUiException();
            throw;
        }
    }

    /// <summary>
    /// The From value is parsed as an address list, so it may hold several addresses. Recipients
    /// are added before the body is built.
    /// </summary>
    private MimeMessage PrepareMessage(string from, EmailMessage emailMessage)
    {
        var message = new MimeMessage();
        FillRecipients(message, emailMessage);

        message.From.AddRange(InternetAddressList.Parse(from));

        message.Subject = emailMessage.Subject;

        var builder = new BodyBuilder();

        if (emailMessage.Attachments is not null)
        {
            foreach (var a in emailMessage.Attachments)
            {
                // Inline attachments become linked resources that the HTML body can reference. All
                // others become ordinary attachments named by AttachmentName.
                if (a.Inline)
                {
                    builder.LinkedResources.Add(a.AttachmentName, a.Data);
                }
                else
                {
                    // Cannot use `Name` field because of bug https://github.com/jstedfast/MimeKit/issues/793
                    // Because of this name might be invalid argument when encoding is required.
                    // `ContentType.Name` was used in past, Outlook was not displaying the name.
                    builder.Attachments.Add(a.AttachmentName, a.Data);
                }
            }
        }

        if (emailMessage.ContentIsHtml)
        {
            // A null Content becomes an empty body, so the message always has a text or HTML part
            // of the chosen kind.
            builder.HtmlBody = emailMessage.Content ?? String.Empty;
        }
        else
        {
            builder.TextBody = emailMessage.Content ?? String.Empty;
        }

        message.Body = builder.ToMessageBody();

        return message;
    }

    /// <summary>
    /// Semicolons are turned into commas before parsing, so a list such as "one; two" is read as
    /// two addresses. Null, empty or whitespace fields are skipped.
    /// </summary>
    private void FillRecipients(MimeMessage message, EmailMessage emailMessage)
    {
        if (!String.IsNullOrWhiteSpace(emailMessage.To))
        {
            message.To.AddRange(InternetAddressList.Parse(emailMessage.To.Replace(';', ',')));
        }

        if (!String.IsNullOrWhiteSpace(emailMessage.Cc))
        {
            message.Cc.AddRange(InternetAddressList.Parse(emailMessage.Cc.Replace(';', ',')));
        }

        if (!String.IsNullOrWhiteSpace(emailMessage.Bcc))
        {
            message.Bcc.AddRange(InternetAddressList.Parse(emailMessage.Bcc.Replace(';', ',')));
        }
    }

    /// <summary>
    /// Nothing to release, because each SmtpClient is created and disposed inside the method that
    /// uses it.
    /// </summary>
    public void Dispose()
    {
    }

    public ValueTask DisposeAsync()
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Adapts MailKit's protocol logging to the Serilog logger. Client bytes are masked before they
    /// are decoded, while server bytes are decoded as they are.
    /// </summary>
    private class MailKitLogProvider : IProtocolLogger
    {
        private readonly ILogger _logger;

        public MailKitLogProvider(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Starts as null. MaskSecrets uses a null-conditional call, so a missing detector just
        /// means nothing is masked.
        /// </summary>
        public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; } = null!;

        public void LogConnect(Uri uri)
        {
            _logger.Verbose(() => $"Mail client is connecting to {uri}");
        }

        public void LogClient(byte[] buffer, int offset, int count)
        {
            _logger.Verbose(() => "SmtpClient: " + MaskSecrets(buffer, offset, count).TrimEnd('\r', '\n'));
        }

        public void LogServer(byte[] buffer, int offset, int count)
        {
            // Trailing CR and LF are trimmed so each SMTP line is logged without an empty line
            // after it.
            _logger.Verbose(() => "SmtpServer: " + Encoding.UTF8.GetString(buffer, offset, count).TrimEnd('\r', '\n'));
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Copies the segment before masking, so the caller's buffer is never changed. Secret
        /// positions are read as indexes into the whole buffer. For example, with offset 0, count
        /// 20 and a secret at index 5 of length 8, bytes 5 to 12 of the copy become '*'. Positions
        /// outside the segment are ignored.
        /// </summary>
        private string MaskSecrets(byte[] buffer, int offset, int count)
        {
            var secrets = AuthenticationSecretDetector?.DetectSecrets(buffer, offset, count);
            if (secrets is null || secrets.Count == 0)
            {
                return Encoding.UTF8.GetString(buffer, offset, count);
            }

            var masked = new byte[count];
            Buffer.BlockCopy(buffer, offset, masked, 0, count);
            foreach (var secret in secrets)
            {
                for (var i = secret.StartIndex; i < secret.StartIndex + secret.Length; i++)
                {
                    if (i >= offset && i < offset + count)
                    {
                        masked[i - offset] = (byte)'*';
                    }
                }
            }

            return Encoding.UTF8.GetString(masked);
        }
    }
}
