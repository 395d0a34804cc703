using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared.Exceptions;
using Serilog;
using Xunit;

namespace Reporter.Tests;

public class SettingsTests
{
	[Fact]
	public void AppConfigSettingsReadAndWriteTheServiceConfigFile()
	{
		// AppConfigSettings looks for the service binary and its config beside its own assembly or
		// up to two folders above; the test puts a stand-in binary one folder up.
		var folder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(AppConfigSettings).Assembly.Location)!, ".."));
		var binary = Path.Combine(folder, "Cyleno.Reporter.Service.dll");
		// An existing file at that path is kept. Otherwise an empty one is created.
		if (!File.Exists(binary)) File.WriteAllBytes(binary, Array.Empty<byte>());
		var configPath = binary + ".config";
		// The file is rewritten on every run, so the Set calls below always start from these three
		// keys.
		File.WriteAllText(configPath, """
			<?xml version="1.0" encoding="utf-8"?>
			<configuration>
			  <appSettings>
			    <add key="WebPort" value="1239" />
			    <add key="Broken" value="abc" />
			    <add key="Existing" value="old" />
			  </appSettings>
			  <connectionStrings>
			    <add name="ReporterDbConnection" connectionString="Data Source=db;Database=Reporter" />
			  </connectionStrings>
			</configuration>
			""");

		// The first argument is the fallback and fixes the result type.
		Assert.Equal(1239, AppConfigSettings.Get(0, "WebPort"));
		// "abc" cannot become an int, so the fallback 7 comes back, as it does for a missing key.
		Assert.Equal(7, AppConfigSettings.Get(7, "Broken"));
		Assert.Equal("none", AppConfigSettings.Get("none", "Missing"));
		Assert.Equal("Data Source=db;Database=Reporter", AppConfigSettings.SqlConnectionString);

		AppConfigSettings.Set("new", "Existing");
		AppConfigSettings.Set("00:05:00", "Added");

		// Reading the file back shows that Set saved both the updated key and the new one.
		// "00:05:00" reads as five minutes.
		Assert.Equal(TimeSpan.FromMinutes(5), AppConfigSettings.Get(TimeSpan.Zero, "Added"));
		var saved = XDocument.Load(configPath).Descendants("add")
			.Where(e => e.Attribute("key") != null)
			.ToDictionary(e => (string)e.Attribute("key"), e => (string)e.Attribute("value"));
		Assert.Equal("new", saved["Existing"]);
		Assert.Equal("00:05:00", saved["Added"]);
	}

	[Fact]
	public void TryCastConvertsInvariantlyAndRejectsWhatDoesNotFit()
	{
		Assert.True(ConfigUtils.TryCast<int?>("42", out var number) && number == 42);
		Assert.True(ConfigUtils.TryCast<double>("1.5", out var fraction) && fraction == 1.5);
		Assert.True(ConfigUtils.TryCast<TimeSpan>("01:30:00", out var span) && span == TimeSpan.FromMinutes(90));
		// A null string converts to null, but null has no int value.
		Assert.True(ConfigUtils.TryCast<string>(null, out var text) && text == null);
		Assert.False(ConfigUtils.TryCast<int>(null, out _));
		Assert.False(ConfigUtils.TryCast<int>("abc", out var failed));
		// A failed cast leaves the out value at its default.
		Assert.Equal(0, failed);
	}

	[Fact]
	public void ConnectionStringIsDecodedOnlyWhenItIsNotPlain()
	{
		// calls shows when the decoder runs. A plain connection string is returned untouched, and
		// anything else goes through the decoder.
		var calls = 0;
		string Decode(string s) { calls++; return "Data Source=" + s; }

		Assert.Equal("Server=x;Database=y", ConfigUtils.DecodeSqlConnectionString("Server=x;Database=y", Decode));
		Assert.Equal(0, calls);
		Assert.Equal("Data Source=c2VjcmV0", ConfigUtils.DecodeSqlConnectionString("c2VjcmV0", Decode));
		Assert.Equal(1, calls);

		// The decoder's exception comes out wrapped, with the original kept as InnerException.
		var error = Assert.Throws<InvalidServerSettingsException>(() =>
			ConfigUtils.DecodeSqlConnectionString("garbage", s => throw new FormatException("bad")));
		Assert.IsType<FormatException>(error.InnerException);

		// Each credential becomes as many asterisks as it has characters: "sa" gives two, "secret"
		// gives six.
		Assert.Equal("Data Source=db;User ID=**;Password=******",
			ConfigUtils.MaskSqlConnectionString("Data Source=db;User ID=sa;Password=secret"));
	}

	[Fact]
	public void ConfigureForLogWritesTheNamedLogFile()
	{
		// Each run gets its own folder, removed in finally even when an assert fails.
		var folder = Path.Combine(Path.GetTempPath(), "settings-log-" + Guid.NewGuid().ToString("N"));
		try
		{
			// A full path gives both the folder and the file name; detailed logging lets Debug through.
			using (var logger = new LoggerConfiguration()
				       .ConfigureForLog(Path.Combine(folder, "Server"), true, 1024 * 1024, 3, 2)
				       .CreateLogger())
			{
				logger.Debug("debug line {Value}", 17);
			}

			// Disposing the logger above flushes and closes the file before it is read. ".log" is
			// added to the given name.
			var file = Path.Combine(folder, "Server.log");
			Assert.True(File.Exists(file));
			Assert.Contains("debug line 17", File.ReadAllText(file));
		}
		finally
		{
			if (Directory.Exists(folder)) Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void ReporterSettingsKeepWrittenValuesInTheirUnits()
	{
		// No registry here: values start at their defaults and a write is kept for the process.
		Assert.Equal(0, SelvoVio.ReporterSettings.UiSessionTimeoutMinutes);
		Assert.Equal(TimeSpan.FromHours(5), SelvoVio.ReporterSettings.SqlCommandTimeout.ToTimeSpan());

		SelvoVio.ReporterSettings.UiSessionTimeoutMinutes = 15;
		SelvoVio.ReporterSettings.UserLastLogonTracking = true;
		// Four hours stored as TimeSpanMinutes reads back as 240 minutes.
		SelvoVio.ReporterSettings.JobServerTimeoutMinutes = (SelvoVio.TimeSpanMinutes)TimeSpan.FromHours(4);
		SelvoVio.ReporterSettings.WebGrpcClientCertificatePem = new[] { "-----BEGIN-----", "-----END-----" };

		Assert.Equal(15, SelvoVio.ReporterSettings.UiSessionTimeoutMinutes);
		Assert.True(SelvoVio.ReporterSettings.UserLastLogonTracking);
		Assert.Equal(240, SelvoVio.ReporterSettings.JobServerTimeoutMinutes.Count);
		Assert.Equal(2, SelvoVio.ReporterSettings.WebGrpcClientCertificatePem.Length);
	}
}
