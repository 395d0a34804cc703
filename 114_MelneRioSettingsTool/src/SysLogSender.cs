/*
 * Queues syslog audit messages for settings changes and admin actions, then sends them through a
 * syslog client rebuilt from the common settings. The constructor captures the process id and host
 * name, wires SendMessageInternal as the queue's consumer, and calls ReloadSettings.
 * ReloadSettings swaps in a new client, or clears it when syslog is off. The public Add methods
 * check their audit flag, build a text with SyslogAuditMessageBuilder and pass it to
 * AddMessageInternal, which drops it when there is no client or the queue is over its limit.
 * Before each client is built, trusted certificate thumbprints are loaded from the database into
 * the policy object that the client's certificate callback consults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Utilities;
using Cyleno.Backup.SyslogClient;
using Cyleno.Framework.Basic.Disposal;
using static MelneRio.Audit.Audit;
using MelneRio.Enums;
using MelneRio.NetSec;
using SelvoVio;

namespace MelneRio.SettingsTool
{
    public class SysLogSender
    {
        /// <summary>
        /// Shared between ReloadTrustedSslCertsSafe, which fills it with trusted thumbprints, and
        /// the certificate callback of each client built in ReloadSettings.
        /// </summary>
        private readonly INetSecPolicy _netSecPolicy;
        private const string SysLogAppName = "SelvoVio_Utility";
        /// <summary>
        /// Stays "-" only if reading the process id throws.
        /// </summary>
        private readonly string _processId = "-";
        /// <summary>
        /// Holds messages waiting for SendMessageInternal; its Count is checked against the
        /// outgoing queue limit before each enqueue.
        /// </summary>
        private readonly AsyncConsumerQueueWithLoop<SyslogMessage> _messageQueue;

        private readonly string _hostname;

        /// <summary>
        /// Replaced only through Interlocked.Exchange, so a reload swaps the whole client in one
        /// step and the replaced instance is disposed; null means syslog is off or the client could
        /// not be created.
        /// </summary>
        private ISyslogClient _client;

        public SysLogSender()
        {
            _netSecPolicy = new NetSecPolicy();
            // SendMessageInternal is passed as the consumer, so queued messages are handed to it.
            _messageQueue = new AsyncConsumerQueueWithLoop<SyslogMessage>(SendMessageInternal);
            try
            {
                _processId = $"{Environment.ProcessId}";
                // GetHostEntry with an empty name resolves the local host; if that throws, the
                // machine name is used instead.
                _hostname = System.Net.Dns.GetHostEntry("").HostName;
            }
            catch (Exception)
            {
                _hostname = Environment.MachineName;
            }
            // Runs after _netSecPolicy is set, because ReloadSettings fills it and hands it to the
            // new client's certificate callback.
            ReloadSettings();
        }

        public void ReloadSettings()
        {
            // The cache is cleared before any of the settings below are read.
            CommonSettings.ClearCache();
            // The Where drops the empty strings of disabled options, so with only login and
            // data-change auditing on, the options read "Login, DataChanges".
            BaseLog.WriteInfo("Reload syslog server settings. Enabled:{0} Host:{1}:{2} {3} Options: {4}",
                              CommonSettings.SyslogEnabled,
                              CommonSettings.SyslogServerAddress, CommonSettings.SyslogServerPort, CommonSettings.SyslogTransportProtocol,
                              string.Join(", ", new[] {CommonSettings.SyslogLoginAudit ? "Login" : "",
                                                       CommonSettings.SyslogActivitiesAudit ? "Activities" : "",
                                                       CommonSettings.SyslogDataAccessAudit ? "DataAccess" : "",
                                                       CommonSettings.SyslogDataChangesAudit ? "DataChanges" : ""}.Where(v => v != "")));

            if (!CommonSettings.SyslogEnabled)
            {
                // Disabling syslog takes the current client out and disposes it;
                // AddMessageInternal then discards new messages because _client is null.
                Interlocked.Exchange(ref _client, null)?.DisposeSafe();
                return;
            }

            try
            {
                // Thumbprints are loaded before the client exists so its certificate callback can
                // already find them; a failure there is only logged and the client is still built.
                ReloadTrustedSslCertsSafe();

                var client = SyslogClient.Create(CommonSettings.SyslogServerAddress,
                                                 (ushort)CommonSettings.SyslogServerPort,
                                                 (SyslogTransportProtocol)CommonSettings.SyslogTransportProtocol,
                                                 new SyslogClientOptions() {CustomCertificateValidationCallback = (sender, certificate, chain, errors) =>
                                                                                                                  {
                                                                                                                      // Certificate checks of the syslog connection are
                                                                                                                      // decided by the shared policy, which holds the
                                                                                                                      // thumbprints loaded above.
                                                                                                                      return _netSecPolicy.ServerCertificateValidator(sender, certificate, chain, errors);
                                                                                                                  }});

                // The new client is published and whatever client it replaced is disposed.
                Interlocked.Exchange(ref _client, client)?.DisposeSafe();
            }
            catch (Exception e)
            {
                // On failure no client stays active, so messages are dropped until a later reload
                // succeeds.
                Interlocked.Exchange(ref _client, null)?.DisposeSafe();
                BaseLog.WriteError("Unable to create SyslogClient.", e);
            }
        }

        /// <summary>
        /// Sends one message with whatever client is current when it runs, which may differ from
        /// the one present when it was queued, and turns any send error into a logged warning
        /// instead of an exception.
        /// </summary>
        private Task SendMessageInternal(SyslogMessage message)
        {
            try
            {
                _client?.Send(message);
                BaseLog.WriteInfo("Sent to syslog: {0} {1}", message.Severity, message.Msg);
            }
            catch (Exception e)
            {
                BaseLog.WriteWarn("Unable to send event to syslog: {0} {1} {2}", e.Message, message.Severity, message.Msg);
            }

            // All work above is synchronous; the completed task only satisfies the consumer
            // signature.
            return Task.CompletedTask;
        }

        private void ReloadTrustedSslCertsSafe()
        {
            BaseLog.WriteInfo("Update trusted SSL certificates cache");
            try
            {
                using (var conn = new SqlConnection(CommonSettings.SqlConnectionString))
                {
                    conn.Open();

                    using (var cmd = new SqlCommand(@"select [hostname], [port], [thumbprint] from [common].[TrustedSslCert]", conn))
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Rows with a null host name, port or thumbprint are skipped.
                            if (!Convert.IsDBNull(reader["hostname"]) &&
                                !Convert.IsDBNull(reader["port"]) &&
                                !Convert.IsDBNull(reader["thumbprint"]))
                            {
                                // The thumbprint text is passed to the policy as its ASCII bytes.
                                _netSecPolicy.AddTrustedSslThumbprint(Convert.ToString(reader["hostname"]),
                                                                      Convert.ToInt32(reader["port"]),
                                                                      Encoding.ASCII.GetBytes(Convert.ToString(reader["thumbprint"]) ?? ""));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message text is logged and the caller goes on with whatever thumbprints
                // the policy already holds.
                BaseLog.WriteWarn("Unable to load trusted SSL certificates: {0}", e.Message);
            }
        }

        private void AddMessageInternal(SyslogSeverity severity, string msg)
        {
            try
            {
                // No client means syslog is off or failed to start, so messages are not even
                // queued.
                if (_client == null) return;

                BaseLog.WriteDebug("Add message to syslog queue: {0} {1}", severity, msg);

                // The check is strictly greater, so with a limit of 100 a message is still queued
                // when 100 are waiting and dropped only from 101 on.
                if (_messageQueue.Count > MonitorServiceSettings.SyslogOutgoingQueueSize)
                {
                    BaseLog.WriteWarn("Outgoing message queue for Syslog server is full. Additional messages will not be processed");
                    return;
                }

                // Facility is read from the settings for each message, while process id and host
                // name were fixed in the constructor.
                var message = new SyslogMessage
                {
                    ApplicationName = SysLogAppName,
                    Facility = (SyslogFacility)CommonSettings.SyslogFacility,
                    ProcId = _processId,
                    HostName = _hostname,
                    Severity = severity,
                    Msg = msg
                };

                _messageQueue.Enqueue(message);
            }
            catch (Exception e)
            {
                BaseLog.WriteError("Unable to add syslog message to queue", e.Message);
            }
        }

        /// <summary>
        /// Queues a data-change audit entry only when data-change auditing is on; the builder is
        /// passed where a string is expected, so its implicit conversion adds the source host
        /// postfix.
        /// </summary>
        public void AddSettingsChangeMessage(Source source, User user, string msg, string component, IEnumerable<NamedValueChange> changes, Exception exception = null)
        {
            if (!CommonSettings.SyslogDataChangesAudit)
                return;

            // Without an exception the entry is a Notice; with one it becomes an Error and also
            // carries the exception message as error_message.
            if (exception == null)
            {
                AddMessageInternal(SyslogSeverity.Notice,
                                   new SyslogAuditMessageBuilder()
                                       .WithSource(source)
                                       .WithUserView(user)
                                       .WithMessage(msg)
                                       .WithComponent(component)
                                       .WithChanges(changes));
            }
            else
            {
                AddMessageInternal(SyslogSeverity.Error,
                                   new SyslogAuditMessageBuilder()
                                       .WithSource(source)
                                       .WithUserView(user)
                                       .WithMessage(msg)
                                       .WithComponent(component)
                                       .WithChanges(changes)
                                       .WithErrorMessage(exception.Message));
            }
        }

        /// <summary>
        /// Follows the same pattern as AddSettingsChangeMessage, but is gated by activities
        /// auditing and carries the operation name instead of a component and changes.
        /// </summary>
        public void AddAdmingActionMessage(Source source, User user, string msg, string operation, Exception exception = null)
        {
            if (!CommonSettings.SyslogActivitiesAudit)
                return;

            if (exception == null)
            {
                AddMessageInternal(SyslogSeverity.Notice,
                                   new SyslogAuditMessageBuilder()
                                       .WithSource(source)
                                       .WithUserView(user)
                                       .WithMessage(msg)
                                       .WithOperation(operation));
            }
            else
            {
                AddMessageInternal(SyslogSeverity.Error,
                                   new SyslogAuditMessageBuilder()
                                       .WithSource(source)
                                       .WithUserView(user)
                                       .WithMessage(msg)
                                       .WithOperation(operation)
                                       .WithErrorMessage(exception.Message));
            }
        }
    }
}
