/*
 * Exercises the agent's configuration layering, satellite package handling, manifest parsing and
 * async lock helper against a temporary folder that each test class instance creates and Dispose
 * removes. Each test writes its own inputs (YAML layers, zip packages, manifest XML) into that
 * folder, drives the real classes and asserts the results. A stub signature checker replaces the
 * real one, so its constructor flag fixes every signature result. xUnit builds a new instance for
 * each test, so no test sees another's files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.PackageManagement;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.CylenoSentry;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Agent.Tests;

public class AgentConfigurationTests : IDisposable
{
    /// <summary>
    /// Made per instance, and xUnit creates one instance per test, so each test gets an empty
    /// folder of its own.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("agentcfg").FullName;

    /// <summary>
    /// The recursive delete also removes the unpacked installations that the package tests create
    /// inside the folder.
    /// </summary>
    public void Dispose() => Directory.Delete(_folder, true);

    /// <summary>
    /// Binding target for Get&lt;T&gt;, which maps only the Logging section of the merged
    /// configuration.
    /// </summary>
    private class LoggingSettings
    {
        public LoggerGlobalConfig Logging { get; set; }
    }

    [Fact]
    public void YamlLayersAreOverriddenByTheInstallationFileThenTheCommandLine()
    {
        // The base file names local.yaml as its installation layer through Config and points
        // ConfigFolder at the temp folder on both platforms; the test expects ConfigFilename to
        // come out as local.yaml inside that folder.
        File.WriteAllText(Path.Combine(_folder, "base.yaml"),
            "Config: local.yaml\nFolders:\n  ConfigFolder:\n    Linux: " + _folder + "\n    Windows: " + _folder +
            "\nLogging:\n  DetailedLogging: false\n  Logs:\n    Main:\n      Filename: main.log\n      Categories: [A, B]\n      LogLevel: Information\n");
        // The local layer changes only LogLevel, so Filename and Categories must still come from
        // the base file, which the asserts below check.
        File.WriteAllText(Path.Combine(_folder, "local.yaml"), "Logging:\n  Logs:\n    Main:\n      LogLevel: Warning\n");

        // The switch uses the configuration library's --Section:Key=value form and must win over
        // both YAML files.
        using var manager = new AgentConfigurationManager(new[] { "--Logging:DetailedLogging=true" }, Path.Combine(_folder, "base.yaml"));

        Assert.Equal(Path.Combine(_folder, "local.yaml"), manager.ConfigFilename);
        var logging = manager.Get<LoggingSettings>().Logging;
        // DetailedLogging is false in base.yaml, absent from local.yaml and true on the command
        // line, so true proves the command line is the top layer.
        Assert.True(logging.DetailedLogging);
        Assert.Equal("Warning", logging.Logs["Main"].LogLevel);
        Assert.Equal(new[] { "A", "B" }, logging.Logs["Main"].Categories);
        Assert.Equal("main.log", manager["Logging:Logs:Main:Filename"]);
        // SetIfEmpty writes and returns true only for an absent key; Config already holds
        // local.yaml, so it returns false and leaves that value.
        Assert.True(manager.SetIfEmpty("AgentId:Value", "x"));
        Assert.False(manager.SetIfEmpty("Config", "other.yaml"));
    }

    [Fact]
    public async Task PackageIsReadUnpackedAndComparedWithTheInstalledSatellite()
    {
        var package = WritePackage(Path.Combine(_folder, "la.zip"), "LogAnalyzer/",
            "<Manifest><Type>LogAnalyzer</Type><Version>1.2.3.4</Version><Date>2024-05-06T07:08:09Z</Date></Manifest>");
        // Checker(false) makes every signature check fail, so a read that validates signatures
        // must fail while an unvalidated read succeeds.
        var parser = new PackageParser(new SatelliteManifestParser(), new Checker(false), NullLogger<PackageParser>.Instance);

        var info = parser.ReadPackageInfo(package, validateSignature: false);

        Assert.Equal(new SatelliteType("LogAnalyzer"), info.Type);
        Assert.Equal(new Version(1, 2, 3, 4), info.Version);
        // The manifest date carries a Z suffix and is expected back with UTC kind.
        Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc), info.Date);
        // The main folder is the package's LogAnalyzer/ folder; the readme.txt at the zip root
        // does not count as one.
        Assert.Equal("LogAnalyzer", info.MainFolder.Path);
        Assert.True(info.IsApplicable);
        // An unsigned package is refused when signatures are checked.
        Assert.Null(parser.TryReadPackageInfo(package, validateSignature: true));

        var installed = Path.Combine(_folder, "installed");
        // Unpacking drops the LogAnalyzer/ prefix, so sub/service.bin lands directly under the
        // target folder.
        await parser.UnpackSatellitePackageAsync(info, installed, CancellationToken.None);
        Assert.Equal("bin", File.ReadAllText(Path.Combine(installed, "sub", "service.bin")));
        Assert.True(await parser.CheckSatelliteInstallationSafeAsync(info, installed, CancellationToken.None));

        // Changing the content of one installed file is enough to make the installation check
        // return false.
        File.WriteAllText(Path.Combine(installed, "sub", "service.bin"), "changed");
        Assert.False(await parser.CheckSatelliteInstallationSafeAsync(info, installed, CancellationToken.None));
    }

    [Fact]
    public async Task PackageZippedWithoutFolderEntriesIsUnpackedIntoItsSubfolders()
    {
        // A satellite folder zipped as .NET's ZipFile.CreateFromDirectory does: entries for the files only.
        var source = Path.Combine(_folder, "source");
        Directory.CreateDirectory(Path.Combine(source, "LogAnalyzer", "sub"));
        File.WriteAllText(Path.Combine(source, "LogAnalyzer", "manifest.xml"),
            "<Manifest><Type>LogAnalyzer</Type><Version>1.0</Version><Date>2024-05-06T07:08:09Z</Date></Manifest>");
        File.WriteAllText(Path.Combine(source, "LogAnalyzer", "sub", "service.bin"), "bin");
        var package = Path.Combine(_folder, "la.zip");
        // CreateFromDirectory names entries relative to source, so LogAnalyzer/ is the top folder,
        // and it writes no directory entries, so unpacking must create sub itself.
        ZipFile.CreateFromDirectory(source, package);
        var parser = new PackageParser(new SatelliteManifestParser(), new Checker(false), NullLogger<PackageParser>.Instance);
        var info = parser.ReadPackageInfo(package, validateSignature: false);

        var installed = Path.Combine(_folder, "installed");
        await parser.UnpackSatellitePackageAsync(info, installed, CancellationToken.None);

        Assert.Equal("bin", File.ReadAllText(Path.Combine(installed, "sub", "service.bin")));
        Assert.True(await parser.CheckSatelliteInstallationSafeAsync(info, installed, CancellationToken.None));
    }

    [Fact]
    public void ManifestRulesOsAndRequiredFields()
    {
        var parser = new SatelliteManifestParser();
        // Picks a platform the test is not running on, so the first manifest is unsupported.
        var otherOs = OperatingSystem.IsLinux() ? "Windows" : "Linux";

        var manifest = Parse(parser, $"<Manifest><Type>Remedy</Type><Version>2.0</Version><Os>{otherOs}</Os></Manifest>");
        Assert.False(parser.IsSatelliteSupported(manifest));
        Assert.True(parser.IsSatelliteSupported(Parse(parser, "<Manifest><Type>Remedy</Type><Version>2.0</Version><Os>Windows, Linux</Os></Manifest>")));
        // A manifest with no Date element still parses, and its Date stays at the default value.
        Assert.Equal(default, manifest.Date);

        // A manifest with Type but no Version is rejected, and a folder that does not exist also
        // yields false instead of an exception.
        File.WriteAllText(Path.Combine(_folder, SatelliteManifestParser.ManifestFileName), "<Manifest><Type>Remedy</Type></Manifest>");
        Assert.False(parser.TryReadSatelliteManifest(_folder, out _));
        Assert.False(parser.TryReadSatelliteManifest(Path.Combine(_folder, "missing"), out _));
    }

    [Fact]
    public async Task TasksStartedFromAFlowThatTookTheLockBeforeTakeItInTurn()
    {
        // One permit: this first acquire and release checks that disposing the guard returns the
        // permit; without that, every later acquire below would hang.
        var semaphore = new SemaphoreSlim(1);
        using (await semaphore.AsLock().AcquireAsync())
        {
        }

        // inside tells the test that the first task holds the lock; leave keeps it held until the
        // test releases it.
        var inside = new TaskCompletionSource();
        var leave = new TaskCompletionSource();
        var first = Task.Run(async () =>
        {
            using (await semaphore.AsLock().AcquireAsync())
            {
                inside.SetResult();
                await leave.Task;
            }
        });
        // The second task starts only after the first holds the lock, which makes the order of the
        // two acquires fixed.
        await inside.Task;
        var second = Task.Run(async () =>
        {
            using (await semaphore.AsLock().AcquireAsync())
            {
            }
        });

        // The second waits while the first holds the lock, and takes it once the first lets it go.
        await Task.Delay(300);
        // After the 300 ms delay the second task would have finished if it could take the lock, so
        // still being incomplete shows it is waiting.
        Assert.False(second.IsCompleted);
        leave.SetResult();
        // The ten-second bound turns a deadlock into a failed test instead of a hung test run.
        await Task.WhenAll(first, second).WaitAsync(TimeSpan.FromSeconds(10));
    }

    private static MelneRio.Agent.Configuration.PackageManagement.Models.SatelliteManifestInfo Parse(SatelliteManifestParser parser, string xml)
        => parser.ParseManifest(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)));

    private static string WritePackage(string path, string root, string manifest)
    {
        // Builds a package with explicit folder entries, a manifest and two files under root, plus
        // one entry outside root.
        using var zip = ZipFile.Open(path, ZipArchiveMode.Create);
        // Packages carry their folders as entries of their own, as zip tools write them.
        zip.CreateEntry(root);
        zip.CreateEntry(root + "sub/");
        foreach (var (name, text) in new[] { ("manifest.xml", manifest), ("sub/service.bin", "bin"), ("settings.yaml", "a: 1") })
        {
            using var writer = new StreamWriter(zip.CreateEntry(root + name).Open());
            writer.Write(text);
        }

        using (var other = new StreamWriter(zip.CreateEntry("readme.txt").Open()))
            other.Write("outside the main folder");
        return path;
    }

    /// <summary>
    /// The primary constructor parameter fixes the result of every signature check, and SetConfig
    /// has no effect.
    /// </summary>
    private class Checker(bool valid) : ICylenoSentrySatelliteChecker
    {
        public void SetConfig(bool disableValidation)
        {
        }

        public Task<bool> ValidateSignature(string satelliteFolder) => Task.FromResult(valid);

        /// <summary>
        /// The batch overload also fails when no manifests are given, even if valid is true.
        /// </summary>
        public Task<bool> ValidateSignature(IReadOnlyList<(string Filename, string Manifest)> manifests, IEnumerable<(string Filename, byte[] Content)> files)
            => Task.FromResult(valid && manifests.Count > 0);
    }
}
