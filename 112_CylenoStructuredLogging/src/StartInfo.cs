/*
 * Gathers facts about the running process and machine as ordered name/value pairs. Each named
 * property reads and writes its pair through Get and Set, keyed by the property's own name.
 * FillInfo fills the pairs once at construction unless empty is set, and ToString renders them as
 * aligned "name: value" lines. Each lookup that can fail falls back to another source or stores an
 * error text, so construction itself does not throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Cyleno.StructuredLogging.Utils;

namespace Cyleno.StructuredLogging
{
	public class StartInfo : List<(string, string)>
	{
		public string Application { get => Get(); set => Set(value); }
		public string ApplicationPath { get => Get(); set => Set(value); }
		public string CurrentDir { get => Get(); set => Set(value); }
		public string DomainPath { get => Get(); set => Set(value); }
		public string CmdLine { get => Get(); set => Set(value); }
		public string OsVersion { get => Get(); set => Set(value); }
		public string ClrVersion { get => Get(); set => Set(value); }
		public string Machine { get => Get(); set => Set(value); }
		public string Account { get => Get(); set => Set(value); }
		public string Language { get => Get(); set => Set(value); }
		public string TimeZone { get => Get(); set => Set(value); }
		public string TimeOffset { get => Get(); set => Set(value); }
		/// <summary>
		/// The indexer passes the name explicitly, so any name can be added alongside the fixed
		/// properties; for example this["Processors"] appends a new pair.
		/// </summary>
		public string this[string name] { get => Get(name); set => Set(value, name); }

		public StartInfo(bool empty = false)
		{
			if (!empty) FillInfo();
		}

		/// <summary>
		/// The same, with the machine's processor count added when withHardware is set.
		/// </summary>
		public StartInfo(bool withHardware, bool empty = false) : this(empty)
		{
			if (withHardware) this["Processors"] = Environment.ProcessorCount.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// With addCanonicalAppName false the application is named by its domain alone, without the
		/// entry assembly's file name that IIS worker domains get (null keeps it).
		/// </summary>
		public StartInfo(bool? addCanonicalAppName, bool empty = false) : this(true)
		{
			_addCanonicalAppName = addCanonicalAppName ?? true;
			if (!empty) FillInfo();
		}

		private readonly bool _addCanonicalAppName = true;

		private void FillInfo()
		{
			try
			{
				using (Process process = Process.GetCurrentProcess())
				{
					string domainName = AppDomain.CurrentDomain.FriendlyName;
					FileVersionInfo version = TryGetFileVersionSafe();

					// IIS worker domain names contain "/W3SVC/", so the entry file name is
					// appended to tell such applications apart.
					if (_addCanonicalAppName && domainName.Contains("/W3SVC/")) domainName += " " + Path.GetFileNameWithoutExtension(version?.FileName ?? "");

					var arch = RuntimeInformation.ProcessArchitecture;
					// The pid is printed as hex with at least four digits, so pid 1234 gives
					// "pid:0x04d2".
					Application = $"{domainName} (mode:{arch} ver:{version?.FileVersion} pid:0x{process.Id:x4})";
					ApplicationPath = Path.GetDirectoryName(process.MainModule?.FileName);
				}

				// Appending a backslash and trimming it again makes "C:\App" and "C:\App\" compare
				// equal, so the directory is stored only when it differs from the executable's
				// directory.
				var curDir = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\").TrimEnd('\\');
				if (!string.Equals(curDir, ApplicationPath, StringComparison.InvariantCultureIgnoreCase)) CurrentDir = curDir;

				var domainDir = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "\\").TrimEnd('\\');
				if (!string.Equals(domainDir, curDir, StringComparison.InvariantCultureIgnoreCase)) DomainPath = domainDir;

				// The first argument, the program itself, is skipped, and any argument containing
				// "password" in any case is dropped.
				var args = Environment.GetCommandLineArgs().Skip(1).Where(s => s != null && s.IndexOf("password", StringComparison.OrdinalIgnoreCase) == -1);
				CmdLine = string.Join(" ", args);

				try { OsVersion = $"{Registry.GetOSVersionInfo()} {RuntimeInformation.OSArchitecture}" + $" ({RuntimeInformation.OSDescription})"; }
				catch (Exception ex) { OsVersion = "Error: " + ex.Message; }

				try { ClrVersion = $"{RuntimeInformation.FrameworkDescription}"; }
				catch (Exception ex) { ClrVersion = ex.Message; }

				Machine = GetMachineNameSafe();
				Account = $"{Environment.UserDomainName}\\{Environment.UserName}";

				// The current UI language is excluded here because it already appears in the UI
				// part of the line.
				var installedLanguages = LanguageInfo.GetInstalledLanguages()
					.Where(c => c.LCID != CultureInfo.CurrentUICulture.LCID)
					.Select(c => c.TextInfo.CultureName).ToList();
				Language = $"'{CultureInfo.CurrentCulture.TextInfo.CultureName}'    UI:'{CultureInfo.CurrentUICulture.TextInfo.CultureName}'"
					+ (installedLanguages.Any() ? $"   Installed: ('{string.Join("', '", installedLanguages)}')" : string.Empty);

				TimeZone = $"{TimeZoneInfo.Local.DisplayName} ({TimeZoneInfo.Local.Id})";
				TimeOffset = DateTimeOffset.Now.Offset.ToString();
			}
			catch (Exception e)
			{
				// Pairs set before the failure stay, and the error is kept under its own
				// "FillStartInfo" name.
				Set("Error: " + e.Message, "FillStartInfo");
			}
		}

		public override string ToString()
		{
			return ToString(0);
		}

		public string ToString(int tabsCount)
		{
			var sb = new StringBuilder();
			// The width counts every pair, including those skipped below, so names are
			// right-aligned to the longest name; with "Machine" and "Application", "Machine" gets
			// four leading spaces.
			int maxNameLength = this.Aggregate(0, (i, p) => Math.Max(i, p.Item1.Length));

			foreach (var pair in this)
			{
				string name = pair.Item1;
				string value = pair.Item2;

				if (string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(value)) continue;

				if (sb.Length > 0) sb.AppendLine();
				sb.Append('\t', tabsCount).Append(name.PadLeft(maxNameLength, ' ')).Append(": ").Append(value);
			}
			return sb.ToString();
		}

		private string Get([CallerMemberName] string propertyName = null)
		{
			// A missing name yields a default tuple whose value is null, which becomes the empty
			// string.
			return this.FirstOrDefault(t => string.Equals(t.Item1, propertyName, StringComparison.OrdinalIgnoreCase)).Item2 ?? string.Empty;
		}

		/// <summary>
		/// CallerMemberName supplies the calling property's name, so Application = x stores the
		/// pair ("Application", x), replacing an existing pair in place to keep its position.
		/// </summary>
		private void Set(string value, [CallerMemberName] string propertyName = null)
		{
			int index = this.FindIndex(t => string.Equals(t.Item1, propertyName, StringComparison.OrdinalIgnoreCase));
			if (index == -1) Add((propertyName, value));
			else this[index] = (propertyName, value);
		}

		private string GetMachineNameSafe()
		{
			try
			{
				var ipProperties = IPGlobalProperties.GetIPGlobalProperties();
				// On failure the plain machine name is used instead of the host-and-domain form.
				return ipProperties.HostName + "." + ipProperties.DomainName;
			}
			catch (Exception)
			{
				return Environment.MachineName;
			}
		}

		private static FileVersionInfo TryGetFileVersionSafe()
		{
			// Without an entry assembly, the first stack frame from another assembly than this
			// library supplies the version.
			Assembly GetExternalCallingAssembly()
			{
				var executing = Assembly.GetExecutingAssembly();
				var frames = new StackTrace().GetFrames();
				if (frames == null) return null;

				return frames.
					Select(p => p.GetMethod()?.Module.Assembly)
					.FirstOrDefault(m => m != null && m != executing);
			}

			try
			{
				var assembly = Assembly.GetEntryAssembly() ?? GetExternalCallingAssembly();
				if (assembly == null) return null;

				return FileVersionInfo.GetVersionInfo(assembly.Location);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
