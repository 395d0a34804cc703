/*
 * Registers a RollingFileSink with a Serilog sink configuration after clamping its limits. It also
 * adds four enrichment shortcuts, each attaching one enricher type. Every method throws
 * ArgumentNullException on a null configuration and returns the LoggerConfiguration, so calls can
 * be chained.
 */
using Serilog;
using Serilog.Configuration;
using Serilog.Events;
using Serilog.Formatting;
using System;
using System.Text;
using Cyleno.StructuredLogging.Enrichers;
using Cyleno.StructuredLogging.Formatting;
using Cyleno.StructuredLogging.Sinks.Files;

namespace Cyleno.StructuredLogging
{
	/// <summary>Log's configuration extensions</summary>
	public static class LogConfigurationExtensions
	{
		/// <summary>
		/// The default size limit is 10 * 1024 * 1024 = 10,485,760 bytes, and both count limits
		/// default to 10.
		/// </summary>
		private const long DefaultFileSizeLimitBytes = 10 * 1024 * 1024;
		private const int DefaultFilesCountLimit = 10;
		private const int DefaultArchivesCountLimit = 10;

		/// <summary>Adds a file sink to the logger configuration</summary>
		public static LoggerConfiguration RollingFile(this LoggerSinkConfiguration sinkConfiguration,
			string path,
			LogEventLevel restrictedToMinimumLevel = LogEventLevel.Verbose,
			long? fileSizeLimitBytes = DefaultFileSizeLimitBytes,
			int? fileslimit = DefaultFilesCountLimit,
			int? archiveslimit = DefaultArchivesCountLimit,
			Encoding encoding = null,
			ITextFormatter formatter = null,
			Action<ILogger> onLogRotate = null)
		{
			if (sinkConfiguration == null) 
				throw new ArgumentNullException(nameof(sinkConfiguration));

			if (path == null) 
				throw new ArgumentNullException(nameof(path));

			formatter = formatter ?? new TextLogFormatter();

			// Lifted comparisons are false for null, so a null limit passes through unchanged and
			// only given values are clamped: a size of -5 becomes 1024, a file count of 0 becomes
			// 1, and an archive count of -3 becomes 0.
			if (fileSizeLimitBytes < 0)
				fileSizeLimitBytes = 1024;
			if (fileslimit < 1)
				fileslimit = 1;
			if (archiveslimit < 0)
				archiveslimit = 0;

			// Encoding and onLogRotate are handed to the sink as given, null included.
			var sink = new RollingFileSink(path,
				formatter,
				fileSizeLimitBytes,
				fileslimit,
				archiveslimit,
				encoding,
				onLogRotate);

			// Events below restrictedToMinimumLevel are dropped for this sink only; the default
			// Verbose lets every level through.
			return sinkConfiguration.Sink(sink, restrictedToMinimumLevel);
		}
		
		/// <summary>Enriches log events with the name of the current machine</summary>
		public static LoggerConfiguration WithMachineName(this LoggerEnrichmentConfiguration enrichmentConfiguration)
		{
			if (enrichmentConfiguration == null) 
				throw new ArgumentNullException(nameof(enrichmentConfiguration));

			// Serilog creates the enricher through its parameterless constructor, so each call
			// adds a new enricher instance.
			return enrichmentConfiguration.With<MachineNameEnricher>();
		}

		/// <summary>Enriches log events with the user name of the current environment</summary>
		public static LoggerConfiguration WithEnvironmentUserName(this LoggerEnrichmentConfiguration enrichmentConfiguration)
		{
			if (enrichmentConfiguration == null) 
				throw new ArgumentNullException(nameof(enrichmentConfiguration));

			return enrichmentConfiguration.With<EnvironmentUserNameEnricher>();
		}

		/// <summary>Enriches log events with the identifier of the current process</summary>
		public static LoggerConfiguration WithProcessId(this LoggerEnrichmentConfiguration enrichmentConfiguration)
		{
			if (enrichmentConfiguration == null) 
				throw new ArgumentNullException(nameof(enrichmentConfiguration));

			return enrichmentConfiguration.With<ProcessIdEnricher>();
		}

		/// <summary>Enriches log events with the name of the current process</summary>
		public static LoggerConfiguration WithProcessName(this LoggerEnrichmentConfiguration enrichmentConfiguration)
		{
			if (enrichmentConfiguration == null) 
				throw new ArgumentNullException(nameof(enrichmentConfiguration));

			return enrichmentConfiguration.With<ProcessNameEnricher>();
		}
	}

}
