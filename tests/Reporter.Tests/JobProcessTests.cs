using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Tasks.Jobs.JobObjectProcess;
using Cyleno.Retriever;
using Xunit;

namespace Reporter.Tests;

// 102's collecting jobs start the retriever (106), built beside their own assembly, with the command line that
// RetrieverConfiguration builds, and take its exit code as the result. Here the retriever has no reporter
// database to reach (SQL Server is a host these machines lack), so it fails after its start.
public class JobProcessTests
{
	private static string WriteScript(string body)
	{
		var path = Path.Combine(Path.GetTempPath(), $"retriever-script-{Guid.NewGuid():N}");
		File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
		File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
		return path;
	}

	[Fact]
	public async Task Retriever_StartsWithTheBuiltArguments_AndItsExitCodeIsTheResult()
	{
		var logs = Directory.CreateTempSubdirectory("retriever-logs-").FullName;
		var config = new RetrieverConfiguration
		{
			Mode = RetrieverConfiguration.ModeEnum.HyperV,
			License = LicenseType.Enterprise,
			TaskId = 7,
			SessionId = 42,
			LogName = Path.Combine(logs, "HyperV collect_tid7")
		};

		using var job = JobProcess.RunJob(config.GetProgramPath(), config.GetArgumentStr(), Serilog.Core.Logger.None, true);
		var result = (RetrieverReturnCode)await job.WaitForExit(CancellationToken.None);

		Assert.Equal(RetrieverReturnCode.Failed, result);
		var log = File.ReadAllText(Directory.GetFiles(logs, "*.log").Single());
		Assert.Contains("-Mode:HyperV -License:Enterprise -TaskId:7 -SessionId:42", log, StringComparison.OrdinalIgnoreCase);
		// It stops at its database settings or at the reporter database, whichever it reaches first.
		Assert.Contains("[ERR]", log);
		Directory.Delete(logs, true);
	}

	[Fact]
	public async Task CancelledWait_KillsTheProcess_AndAFailureCodeIsReadAsFailed()
	{
		var marker = Path.Combine(Path.GetTempPath(), $"retriever-ran-{Guid.NewGuid():N}");
		using (var cts = new CancellationTokenSource(TimeSpan.FromMilliseconds(500)))
		using (var job = JobProcess.RunJob(WriteScript($"sleep 30\ntouch '{marker}'\nexit 1"), "", Serilog.Core.Logger.None))
		{
			await Assert.ThrowsAnyAsync<OperationCanceledException>(() => job.WaitForExit(cts.Token));
		}
		await Task.Delay(1000);
		Assert.False(File.Exists(marker));

		using var failing = JobProcess.RunJob(WriteScript("exit 1"), "", Serilog.Core.Logger.None);
		Assert.Equal(RetrieverReturnCode.Failed, (RetrieverReturnCode)await failing.WaitForExit());
	}
}
