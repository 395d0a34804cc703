/*
 * Tests the structured logging package through its public LogProvider and, for the file writer, by
 * reflection. LogProvider keeps one logger configuration per log id: SetConfig replaces it, and
 * loggers taken earlier from GetLogger keep writing under whatever configuration is current. Each
 * test instance has its own temporary directory and log id, and Dispose sets an empty
 * configuration so the file sink is closed before the directory is deleted. File output is checked
 * by reading the files back, polling with WaitFor where files appear asynchronously.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Cyleno.StructuredLogging;
using Serilog;
using Serilog.Events;
using Xunit;

namespace Reporter.Base.Tests
{
	public class StructuredLoggingTests : IDisposable
	{
		/// <summary>
		/// A fresh directory and log id per test instance keep runs from sharing files or
		/// configuration.
		/// </summary>
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "structlog_" + Guid.NewGuid().ToString("N"));
		private readonly string _logId = "tests_" + Guid.NewGuid().ToString("N");

		public StructuredLoggingTests() => Directory.CreateDirectory(_dir);

		public void Dispose()
		{
			// Replacing the builder disposes the logger, which flushes and closes its file sink.
			LogProvider.SetConfig(_logId, _ => { });
			if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
		}

		private static string Read(string path) => File.ReadAllText(path);

		private static void WaitFor(Func<bool> condition)
		{
			// Polls up to 200 times at 50 ms, about ten seconds, then asserts once more so a
			// timeout fails the test instead of passing silently.
			for (var i = 0; i < 200 && !condition(); i++) Thread.Sleep(50);
			Assert.True(condition());
		}

		[Fact]
		public void LogProvider_WritesFormattedEnrichedLines_AndFollowsReconfiguration()
		{
			var first = Path.Combine(_dir, "Reporter.log");
			var second = Path.Combine(_dir, "Reporter2.log");
			// The way the reporter's LogConfiguration.ConfigureForLog sets a log up, plus the enrichers.
			LogProvider.SetConfig(_logId, c => c.MinimumLevel.Is(LogEventLevel.Information)
				.WriteTo.RollingFile(first, LogEventLevel.Debug, 10 * 1024 * 1024, 10, 10)
				.Enrich.WithMachineName().Enrich.WithEnvironmentUserName());
			// Worker is the source name that appears in every line asserted below.
			var log = LogProvider.GetLogger("Worker", _logId);

			// Operation writes an opening --> line on entry and a closing <-- line with its
			// duration on Dispose, and tags events inside it with the scope name, spaces turned to
			// underscores (Load_data).
			using (log.Operation("Load data", "for tenant", null))
			{
				// Below the Information minimum level, so it must not reach the file even though
				// the sink itself accepts Debug.
				log.Debug("hidden debug");
				log.Info("Processed {Count} items", 3);
			}

			// The logger handed out before stays valid and writes where the new configuration says.
			LogProvider.SetConfig(_logId, c => c.WriteTo.RollingFile(second));
			log.Warn(new InvalidOperationException("boom"), "after reconfig");
			// Closes the second file before it is read; otherwise the Warn line could still be
			// buffered.
			LogProvider.SetConfig(_logId, _ => { });

			var text = Read(first);
			Assert.DoesNotContain("hidden debug", text);
			Assert.DoesNotContain("after reconfig", text);
			var lines = text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
			// Three lines: the opening marker, the Info message and the closing marker, with
			// neither the Debug line nor the later Warn.
			Assert.Equal(3, lines.Length);
			// The layout is a date of two, two and four digits, time with milliseconds, level,
			// process id and a number after a colon, a number after #, source, scope, then the
			// enricher properties in braces.
			Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d\.\d{3} \[INF\] " + Environment.ProcessId + @":\d+ #\d+ Worker \[Load_data\] -->Load data for tenant {MachineName=", lines[0]);
			Assert.Contains("Worker [Load_data] Processed 3 items {MachineName=\"" + Environment.MachineName + "\", EnvironmentUserName=\"" + Environment.UserDomainName + "\\" + Environment.UserName + "\"}", lines[1]);
			Assert.Matches(@"Worker <--Load data \(in \d", lines[2]);

			var after = Read(second).Split(Environment.NewLine);
			Assert.Contains("[WRN]", after[0]);
			Assert.EndsWith("Worker after reconfig", after[0]);
			// Exception lines follow, indented so they stay with their event.
			Assert.StartsWith("\tSystem.InvalidOperationException: boom", after[1]);
		}

		[Fact]
		public void Warn_WithOnlyAnException_WritesTheEvent()
		{
			var sink = new EventsSink();
			using var log = new LoggerConfiguration().WriteTo.Sink(sink).CreateLogger();

			// Only an exception, no message: the event must still be emitted at Warning with that
			// exception attached.
			log.Warn(new InvalidOperationException("boom"));

			var e = Assert.Single(sink.Events);
			Assert.Equal(LogEventLevel.Warning, e.Level);
			Assert.Equal("boom", e.Exception.Message);
		}

		[Fact]
		public void FileWriter_DrainsAQueueWhoseLaterEventAloneExceedsTheBuffer()
		{
			var path = Path.Combine(_dir, "drain.log");
			// The writer type is looked up by name in the package's assembly, and its methods are
			// invoked by reflection.
			var type = typeof(LogProvider).Assembly.GetType("Cyleno.StructuredLogging.Sinks.Files.FileWriter")!;
			// The message-only template makes each written event exactly its text plus a newline.
			var writer = Activator.CreateInstance(type, path, new Serilog.Formatting.Display.MessageTemplateTextFormatter("{Message}{NewLine}"), null, null, null)!;
			// A short event is queued first, then a 5000-character one that is larger than the
			// buffer on its own.
			foreach (var text in new[] { "small", new string('x', 5000) })
				type.GetMethod("TryEnqueueLog")!.Invoke(writer, [new LogEvent(DateTimeOffset.Now, LogEventLevel.Information, null,
					new Serilog.Parsing.MessageTemplateParser().Parse(text), Array.Empty<LogEventProperty>())]);

			// Draining writes "small" alone, then the oversized event as a batch of its own.
			var drain = System.Threading.Tasks.Task.Run(() => (System.Threading.Tasks.Task<bool>)type.GetMethod("TryWriteSomeDataAsync")!.Invoke(writer, [false, CancellationToken.None])!);
			// The ten-second limit turns a drain that never finishes into a failure instead of a
			// hung test; the drain must also report true.
			Assert.True(drain.Wait(TimeSpan.FromSeconds(10)) && drain.Result);
			((IDisposable)writer).Dispose();
			Assert.Contains(new string('x', 5000), Read(path));
		}

		private sealed class EventsSink : Serilog.Core.ILogEventSink
		{
			/// <summary>
			/// Keeps emitted events in memory so a test can inspect their level and exception
			/// without any file.
			/// </summary>
			public System.Collections.Generic.List<LogEvent> Events { get; } = new();
			public void Emit(LogEvent logEvent) => Events.Add(logEvent);
		}

		[Fact]
		public void RollingFile_RotatesBySize_IndexesSameDayFiles_AndArchivesOverFilesLimit()
		{
			var path = Path.Combine(_dir, "app.log");
			var pad = new string('x', 300);
			// A 200-byte size limit with 300-character messages forces a rotation on each write;
			// fileslimit 1 keeps one rolled file, and onLogRotate writes a head line into each new
			// file.
			LogProvider.SetConfig(_logId, c => c.WriteTo.RollingFile(path, fileSizeLimitBytes: 200, fileslimit: 1, archiveslimit: 10,
				onLogRotate: l => l.Information("new file head")));
			var log = LogProvider.GetLogger("Roll", _logId);
			// Counts only the rolled files, which carry a part between app and .log.
			string[] Rolled() => Directory.GetFiles(_dir, "app.*.log");

			log.Info("first " + pad);
			// The first message overflows the limit, so one rolled file must exist before the
			// second write.
			WaitFor(() => Rolled().Length == 1);
			log.Info("second " + pad);
			// The second rotation leaves two rolled files against a limit of one, so the older one
			// must be zipped.
			WaitFor(() => Directory.GetFiles(_dir, "*.zip").Length == 1);
			// Closes the writer so the files can be read and the directory deleted.
			LogProvider.SetConfig(_logId, _ => { });

			// Two rotations the same day: the earlier file gets #1, the later #2; over the limit of one
			// rolled file, the older is moved into a zip named after the log file.
			var rolled = Assert.Single(Rolled());
			Assert.Matches(@"^app\.\d{6}#2\.log$", Path.GetFileName(rolled));
			var rolledText = Read(rolled);
			Assert.Contains("new file head", rolledText);
			Assert.Contains("second", rolledText);
			// The live file holds the head line written at its start, but not the second message.
			Assert.Contains("new file head", Read(path));
			Assert.DoesNotContain("second", Read(path));

			var zip = Directory.GetFiles(_dir, "*.zip").Single();
			// The zip name is the full log file name, app.log, followed by a six-digit part.
			Assert.Matches(@"^app\.log\.\d{6}\.zip$", Path.GetFileName(zip));
			using var archive = ZipFile.OpenRead(zip);
			var entry = Assert.Single(archive.Entries);
			Assert.Matches(@"^app\.\d{6}#1\.log$", entry.Name);
			using var reader = new StreamReader(entry.Open());
			Assert.Contains("first " + pad, reader.ReadToEnd());
		}
	}
}
