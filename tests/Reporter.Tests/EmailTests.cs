/*
 * Sends a report email through EmailService to a loopback SMTP listener, then checks what arrives
 * and what the service reports to its audit and alarm dependencies. The constructor creates an
 * in-memory SQLite database, recreates three settings tables with a default for unset text, and
 * makes it the default for every ReporterDbContext, so the service's own contexts use it.
 * ConfiguredService builds fakes that record their calls into _calls, then reads, creates and
 * saves settings in that order so the service points at the listener. SmtpListener accepts one
 * connection, answers each command and completes Received with the sender, recipients and message
 * body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Cyleno.Reporter.Email;
using Cyleno.Reporter.Email.Exceptions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using GrpcEmailServiceProto;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using MimeKit;
using Xunit;

namespace Reporter.Tests;

// The email service keeps its settings in ReporterDbContexts of its own: 087's model on in-memory SQLite.
[Collection("ReporterDbContext default options")]
public class EmailTests : IDisposable
{
	/// <summary>
	/// Holds the in-memory database open; SQLite keeps an in-memory database only while a
	/// connection to it is open, so Dispose releases it.
	/// </summary>
	private readonly SqliteConnection _keeper;
	/// <summary>
	/// Names of audit and alarm calls in arrival order, added under a lock so calls from different
	/// threads cannot corrupt the list.
	/// </summary>
	private readonly List<string> _calls = new();

	public EmailTests()
	{
		var options = ReporterSqlite.Open(out _keeper);
		using var db = new ReporterDbContext(DbPriority.Normal, options);
		// 087's model, compiled with nullable annotations, takes every string column as required (it
		// neither writes nor reads NULL there), while the service leaves most of them unset; until
		// that is settled these columns store an unset string as ''.
		foreach (var ddl in db.Database.GenerateCreateScript().Split(";"))
			if (new[] { "EMailSettings", "EMailSettingsServers", "TrustedSslCert" }.Any(t => ddl.Trim().StartsWith($"CREATE TABLE \"{t}\" (")))
				db.Database.ExecuteSqlRaw(ddl.Replace("TEXT NOT NULL", "TEXT NOT NULL ON CONFLICT REPLACE DEFAULT ''"));
		// Every ReporterDbContext created afterwards, including those inside EmailService, uses
		// these options; the collection attribute keeps tests that share this default from running
		// in parallel.
		ReporterDbContext.OverrideDefaultOptions(options);
	}

	public void Dispose() => _keeper.Dispose();

	/// <summary>An email service whose SMTP server (set up through its own settings calls) is the given listener.</summary>
	private async Task<EmailService> ConfiguredService(SmtpListener smtp)
	{
		// Builds a fake member that appends name to _calls and returns result, which for the alarm
		// methods is a completed Task.
		Func<object?[], object?> Record(string name, object? result = null) => _ => { lock (_calls) _calls.Add(name); return result; };
		// ReportSendEmailMessage is recorded as sent or failed depending on whether its third
		// argument is null.
		var audit = ReportProcessingTests.Fake<IAuditService>.Of(new()
		{
			["ReportAdminAction"] = Record("audit"),
			["ReportDataAccess"] = Record("audit"),
			["ReportAdminActionError"] = a => throw new Exception((string)a[1]!), // a failed settings call shows its own message
			["ReportSettingsChange"] = Record("audit"),
			["ReportSendEmailMessage"] = a => Record(a[2] is null ? "audit sent" : "audit failed")(a),
		});
		var alarms = ReportProcessingTests.Fake<IAlarmManager>.Of(new()
		{
			["TryReportEmailSendSuccessAsync"] = Record("alarm success", Task.CompletedTask),
			["TryReportEmailSendFailedAsync"] = Record("alarm failed", Task.CompletedTask),
		});
		var service = new EmailService(audit, alarms, null);
		// Read first, as the settings page does: on a database without the settings row SetSettingsAsync
		// fails (it tracks the row it adds, then updates a copy of it under the same key).
		await service.GetSettingsAsync();
		// The server points at the listener's loopback port, and its id is what SetSettingsAsync
		// selects next.
		var server = await service.CreateServerAsync(new NewEmailServerData
		{
			SmtpSettings = new SmtpServerSettings { Host = "127.0.0.1", Port = smtp.Port, From = "reporter@example.test" }
		});
		await service.SetSettingsAsync(new EmailSettingsData { SelectedKind = GrpcEmailServiceProto.EmailServerKind.Smtp, EnableEmailNotifications = true, SmtpServerId = server.ServerId });
		return service;
	}

	/// <summary>
	/// Two recipients separated by a semicolon must become two RCPT commands and two To mailboxes,
	/// and ContentIsHtml makes the content the HTML body.
	/// </summary>
	private static EmailMessage Report(EmailService service) => service.ConvertEmailBody(new EmailRequest
	{
		To = "ops@example.test; lead@example.test",
		Subject = "Daily backup report",
		Content = "<h1>Backups</h1><p>12 of 12 jobs succeeded</p>",
		ContentIsHtml = true,
	});

	[Fact]
	public async Task Email_built_from_a_request_is_sent_to_the_configured_smtp_server()
	{
		using var smtp = new SmtpListener();
		await using var service = await ConfiguredService(smtp);

		await service.SendAsync(Report(service));

		// Thirty seconds bounds the wait, so a service that never connects fails the test instead
		// of hanging it.
		var mail = await smtp.Received.WaitAsync(TimeSpan.FromSeconds(30));
		// The listener keeps the raw text after MAIL FROM: and RCPT TO:, so angle brackets stay
		// in.
		Assert.Equal("<reporter@example.test>", mail.From);
		Assert.Equal(["<ops@example.test>", "<lead@example.test>"], mail.To);
		// The DATA text was read as Latin-1, so encoding it back with Latin-1 restores the
		// original bytes for MimeKit to parse.
		var mime = MimeMessage.Load(new MemoryStream(Encoding.Latin1.GetBytes(mail.Data)));
		Assert.Equal("Daily backup report", mime.Subject);
		Assert.Equal("<h1>Backups</h1><p>12 of 12 jobs succeeded</p>", mime.HtmlBody.Trim());
		Assert.Equal(["ops@example.test", "lead@example.test"], mime.To.Mailboxes.Select(m => m.Address));
		Assert.Contains("audit sent", _calls);
		Assert.Contains("alarm success", _calls);
	}

	[Fact]
	public async Task A_recipient_refused_by_the_server_is_reported_as_a_configuration_error_and_raises_the_failure_alarm()
	{
		// A 550 reply to RCPT refuses the mailbox, which the service must turn into a
		// configuration error naming the recipient address.
		using var smtp = new SmtpListener(rcptReply: "550 5.1.1 No such user");
		await using var service = await ConfiguredService(smtp);

		var error = await Assert.ThrowsAsync<EmailInvalidConfigurationException>(() => service.SendAsync(Report(service)));

		Assert.Equal("Failed to send email. Incorrect recipient address.", error.Message);
		Assert.Contains("audit failed", _calls);
		Assert.Contains("alarm failed", _calls);
		// Only the failure alarm may fire; a success alarm would mean the refusal went unnoticed.
		Assert.DoesNotContain("alarm success", _calls);
	}

	/// <summary>Just enough of an SMTP server on 127.0.0.1 to take one message (EHLO, MAIL, RCPT, DATA, QUIT).</summary>
	internal sealed class SmtpListener : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system pick a free port, read back through Port once the listener has
		/// started.
		/// </summary>
		private readonly TcpListener _listener = new(IPAddress.Loopback, 0);
		private readonly string _rcptReply;

		public SmtpListener(string rcptReply = "250 OK")
		{
			_rcptReply = rcptReply;
			_listener.Start();
			// Serving starts in the constructor, so Received completes once the one client quits
			// or disconnects.
			Received = Task.Run(ServeOneAsync);
		}

		public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

		public Task<(string? From, List<string> To, string Data)> Received { get; }

		private async Task<(string? From, List<string> To, string Data)> ServeOneAsync()
		{
			using var client = await _listener.AcceptTcpClientAsync();
			using var stream = client.GetStream();
			// Latin-1 maps each byte to one char, so any byte sequence decodes and converts back
			// unchanged.
			var reader = new StreamReader(stream, Encoding.Latin1);
			var writer = new StreamWriter(stream, Encoding.Latin1) { NewLine = "\r\n", AutoFlush = true };
			string? from = null;
			var to = new List<string>();
			var data = new StringBuilder();
			// The 220 greeting must come first, since an SMTP client waits for it before sending
			// EHLO.
			await writer.WriteLineAsync("220 localhost test SMTP");
			for (string? line; (line = await reader.ReadLineAsync()) is not null;)
			{
				// The verb is the text before the first space, upper-cased so lowercase commands
				// match too.
				var verb = line.Split(' ')[0].ToUpperInvariant();
				var reply = verb == "EHLO" ? "250 localhost" : "250 OK";
				if (verb == "MAIL")
					from = line["MAIL FROM:".Length..];
				else if (verb == "RCPT")
				{
					to.Add(line["RCPT TO:".Length..]);
					// Only RCPT gets the configurable reply, which is how the refusal test makes
					// the server reject recipients.
					reply = _rcptReply;
				}
				else if (verb == "DATA")
				{
					await writer.WriteLineAsync("354 End data with <CR><LF>.<CR><LF>");
					// Reads until the lone dot that ends the message; a line starting with two
					// dots had one added by the client, so one is removed.
					while ((line = await reader.ReadLineAsync()) is not null and not ".")
						data.Append(line.StartsWith("..") ? line[1..] : line).Append("\r\n");
				}
				else if (verb == "QUIT")
				{
					// QUIT replies 221 and leaves the loop at once, skipping the generic reply
					// below.
					await writer.WriteLineAsync("221 Bye");
					break;
				}

				// After DATA this answers the end of the message, since 354 was sent before the
				// body was read.
				await writer.WriteLineAsync(reply);
			}

			return (from, to, data.ToString());
		}

		/// <summary>
		/// Stopping the listener ends a pending accept with an exception, so Received faults
		/// instead of waiting forever when no client came.
		/// </summary>
		public void Dispose() => _listener.Stop();
	}
}
