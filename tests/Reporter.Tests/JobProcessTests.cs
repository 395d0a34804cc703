using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Tasks.Jobs.JobObjectProcess;
using Cyleno.Retriever;
using Xunit;

namespace Reporter.Tests;

// 102's collecting jobs start the retriever (106) beside their own assembly with the command line that
// RetrieverConfiguration builds, and take its exit code as the result. The retriever is not built here:
// a small script in its place records the arguments it was given and answers with an exit code.
public class JobProcessTests
{
	private static string WriteRetriever(string body)
	{
		var path = new RetrieverConfiguration().GetProgramPath();
		File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
		File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
		return path;
	}

	[Fact]
	public async Task Retriever_StartsWithTheBuiltArguments_AndItsExitCodeIsTheResult()
	{
		var argsFile = Path.Combine(Path.GetTempPath(), $"retriever-args-{Guid.NewGuid():N}.txt");
		WriteRetriever($"for a in \"$@\"; do echo \"$a\" >> '{argsFile}'; done\nexit 0");
		var config = new RetrieverConfiguration
		{
			Mode = RetrieverConfiguration.ModeEnum.HyperV,
			License = LicenseType.Enterprise,
			TaskId = 7,
			SessionId = 42,
			LogName = "tasks/HyperV collect_tid7"
		};

		using var job = JobProcess.RunJob(config.GetProgramPath(), config.GetArgumentStr(), Serilog.Core.Logger.None, true);
		var result = (RetrieverReturnCode)await job.WaitForExit(CancellationToken.None);

		Assert.Equal(RetrieverReturnCode.Ok, result);
		var received = RetrieverConfiguration.Parse(File.ReadAllLines(argsFile));
		Assert.Equal((RetrieverConfiguration.ModeEnum.HyperV, LicenseType.Enterprise, 7, 42, "tasks/HyperV collect_tid7"),
			(received.Mode, received.License, received.TaskId, received.SessionId, received.LogName));
		File.Delete(argsFile);
	}

	[Fact]
	public async Task CancelledWait_KillsTheRetriever_AndAFailureCodeIsReadAsFailed()
	{
		var marker = Path.Combine(Path.GetTempPath(), $"retriever-ran-{Guid.NewGuid():N}");
		WriteRetriever($"sleep 30\ntouch '{marker}'\nexit 1");
		using (var cts = new CancellationTokenSource(TimeSpan.FromMilliseconds(500)))
		using (var job = JobProcess.RunJob(new RetrieverConfiguration().GetProgramPath(), "", Serilog.Core.Logger.None))
		{
			await Assert.ThrowsAnyAsync<OperationCanceledException>(() => job.WaitForExit(cts.Token));
		}
		await Task.Delay(1000);
		Assert.False(File.Exists(marker));

		WriteRetriever("exit 1");
		using var failing = JobProcess.RunJob(new RetrieverConfiguration().GetProgramPath(), "", Serilog.Core.Logger.None);
		Assert.Equal(RetrieverReturnCode.Failed, (RetrieverReturnCode)await failing.WaitForExit());
	}
}
