/*
 * Runs job and VM remedy actions through PowerShell cmdlets from a configured module. Each public
 * operation has a blocking wrapper that waits on its async twin with no cancellation. The async
 * method opens a fresh session (module import plus Connect-VBRServer), arms a disposer that runs
 * Disconnect-VBRServer, builds one script from its arguments, runs it and rethrows any error the
 * script reports. User-supplied names go through QuoteWildcard, and VM lookups go through
 * ComposeFindVbrVmCommand, so names are matched literally; cmdlet output is discarded with
 * Out-Null.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.PowershellAdapter;
using MelneRio.Agent.RemedyService.Interface;
using MelneRio.Agent.Configuration.Logging;
using MelneRio.Enums;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.RemedyService;

[ContractHost(ActivationMode = TypeActivationMode.MultipleClients)]
public class RemedyService : IRemedyService
{
	private readonly IOptions<RemedyServiceConfig> config;
	private readonly ILogger<RemedyService> logger;

	public RemedyService(IOptions<RemedyServiceConfig> config, ILogger<RemedyService> logger)
	{
		this.config = config;
		this.logger = logger;
	}

	private RemedyServiceConfig Config => config.Value;

	public void AddVmToJob(string vmName, string vmUid, EntityType vmType, string jobName, bool checkGeolocation)
	{
		// Blocks the calling thread until the async version finishes, and GetResult surfaces its
		// exception unwrapped; the other synchronous methods follow the same pattern.
		AddVmToJobAsync(vmName, vmUid, vmType, jobName, checkGeolocation, CancellationToken.None).GetAwaiter().GetResult();
	}

	public async Task AddVmToJobAsync(string vmName, string vmUid, EntityType vmType, string jobName, bool checkGeolocation,
		CancellationToken cancellationToken)
	{
		using var ps = await CreatePowerShellSessionAsync(cancellationToken);
		// Using declarations dispose in reverse order, so this disposer runs Disconnect-VBRServer
		// before the session above is disposed.
		await using var autoDisconnect = new PowershellCommandRunnerOnDispose(ps, "Disconnect-VBRServer;");
		// -Force is added only when the geolocation check is turned off.
		var geolocationOption = checkGeolocation ? string.Empty : "-Force";
		// For EsxiHost the script reads, in short, $vm = (Find-VBRHvEntity ... | ? {...})[0];
		// followed by Add-VBRHvJobObject -Entities $vm -Job <escaped name>.
		var psCmd = $"$vm = {ComposeFindVbrVmCommand(vmName, vmUid, vmType)};\n" +
		            $"{GetAddVmToJobCmdletName(vmType)} -Entities $vm -Job {QuoteWildcard(jobName)} {geolocationOption} | Out-Null;";
		var result = await ps.ExecuteCommandSafeAsync(psCmd, cancellationToken);
		// Any error the script reported is rethrown, so the caller sees the PowerShell failure.
		if (result.Error != null) throw result.Error;
	}

	public void StartJob(string jobName, bool startChainedJobs)
	{
		StartJobAsync(jobName, startChainedJobs, CancellationToken.None).GetAwaiter().GetResult();
	}

	public async Task StartJobAsync(string jobName, bool startChainedJobs, CancellationToken cancellationToken)
	{
		using var ps = await CreatePowerShellSessionAsync(cancellationToken);
		await using var autoDisconnect = new PowershellCommandRunnerOnDispose(ps, "Disconnect-VBRServer;");
		// The job is started with -RunAsync; -StartChainedJobs is added only when startChainedJobs
		// is true.
		var option = startChainedJobs ? "-StartChainedJobs" : string.Empty;
		var psCmd = $"$job = Get-VBRJob -Name {QuoteWildcard(jobName)};\n" +
		            $"Start-VBRJob -Job $job -RunAsync {option} | Out-Null;";
		var result = await ps.ExecuteCommandSafeAsync(psCmd, cancellationToken);
		if (result.Error != null) throw result.Error;
	}

    public void StartSureBackupJob(string jobName)
    {
	    StartSureBackupJobAsync(jobName, CancellationToken.None).GetAwaiter().GetResult();
    }

    public async Task StartSureBackupJobAsync(string jobName, CancellationToken cancellationToken)
    {
        using var ps = await CreatePowerShellSessionAsync(cancellationToken);
        await using var autoDisconnect = new PowershellCommandRunnerOnDispose(ps, "Disconnect-VBRServer;");
        var psCmd = $"$sbJob = Get-VBRSureBackupJob -Name {QuoteWildcard(jobName)};\n" +
                    "Start-VBRSureBackupJob -Job $sbJob -RunAsync | Out-Null;";
        var result = await ps.ExecuteCommandSafeAsync(psCmd, cancellationToken);
        if (result.Error != null) throw result.Error;
    }

    public void EnableJob(string jobName, bool isSureBackup, BpJobType jobType)
    {
        EnableJobAsync(jobName, isSureBackup, jobType, CancellationToken.None).GetAwaiter().GetResult();
    }

    public async Task EnableJobAsync(string jobName, bool isSureBackup, BpJobType jobType,
	    CancellationToken cancellationToken)
    {
        using var ps = await CreatePowerShellSessionAsync(cancellationToken);
        await using var autoDisconnect = new PowershellCommandRunnerOnDispose(ps, "Disconnect-VBRServer;");
        var psJobName = QuoteWildcard(jobName);
        // isSureBackup takes precedence over jobType, so a SureBackup job uses its own cmdlets
        // whatever jobType says. Otherwise Tape and FileToTape use the tape lookup,
        // DatabaseBackupArchiveLog uses the application backup cmdlets, and PluginBackup uses the
        // plugin cmdlets. Every other type falls back to Get-VBRJob with Enable-VBRJob.
        var psCmd = isSureBackup
	        ? $"$job = Get-VBRSureBackupJob -Name {psJobName};\nEnable-VBRSureBackupJob -Job $job | Out-Null;"
	        : jobType switch
	        {
		        BpJobType.Tape or BpJobType.FileToTape => $"$job = Get-VBRTapeJob -Name {psJobName};\nEnable-VBRJob -Job $job | Out-Null;",
		        BpJobType.DatabaseBackupArchiveLog => $"$job = Get-VBRApplicationBackupJob -Name {psJobName};\nEnable-VBRApplicationBackupJob -Job $job | Out-Null;",
		        BpJobType.PluginBackup => $"$job = Get-VBRPluginJob -Name {psJobName};\nEnable-VBRPluginJob -Job $job | Out-Null;",
		        _ => $"$job = Get-VBRJob -Name {psJobName};\nEnable-VBRJob -Job $job | Out-Null;",
	        };
		var result = await ps.ExecuteCommandSafeAsync(psCmd, cancellationToken);
		if (result.Error != null) throw result.Error;
    }

    public void StartQuickBackup(string vmName, string vmUid, EntityType vmType)
    {
	    StartQuickBackupAsync(vmName, vmUid, vmType, CancellationToken.None).GetAwaiter().GetResult();
    }

    public async Task StartQuickBackupAsync(string vmName, string vmUid, EntityType vmType,
	    CancellationToken cancellationToken)
    {
        using var ps = await CreatePowerShellSessionAsync(cancellationToken);
        await using var autoDisconnect = new PowershellCommandRunnerOnDispose(ps, "Disconnect-VBRServer;");
        var psCmd = $"$vm = {ComposeFindVbrVmCommand(vmName, vmUid, vmType)};\n" +
                    "Start-VBRQuickBackup -VM $vm | Out-Null;";
        var result = await ps.ExecuteCommandSafeAsync(psCmd, cancellationToken);
        if (result.Error != null) throw result.Error;
    }

    public void ModifySureBackupJob(string sbJobName, BpSbJobType sbJobType, string linkedJobName, bool updateSchedule,
	    bool checkGeolocation)
    {
	    ModifySureBackupJobAsync(sbJobName, sbJobType, linkedJobName, updateSchedule, checkGeolocation, CancellationToken.None).GetAwaiter().GetResult();
    }

    public async Task ModifySureBackupJobAsync(string sbJobName, BpSbJobType sbJobType, string linkedJobName,
	    bool updateSchedule,
	    bool checkGeolocation,
	    CancellationToken cancellationToken)
    {
        using var ps = await CreatePowerShellSessionAsync(cancellationToken);
        await using var autoDisconnect = new PowershellCommandRunnerOnDispose(ps, "Disconnect-VBRServer;");
        // Content-scan jobs get no -EnableLinkJob switch and are updated through
        // Set-VBRSureBackupContentScanJob; other types use Set-VBRSureBackupJob.
        var isContentScan = sbJobType == BpSbJobType.ContentScan;
        var enableLinkOpt = isContentScan ? string.Empty : "-EnableLinkJob";
        var geolocationOpt = checkGeolocation ? string.Empty : "-Force";
        // The script appends a new linked-job entry for linkedJobName to the job's existing
        // LinkedJob list, so current links are kept. It also turns on malware scan in the job's
        // current verification options.
        var psCmd = $"$sbJob = Get-VBRSureBackupJob -Name {QuoteWildcard(sbJobName)};\n" +
                    $"$job = Get-VBRJob -Name {QuoteWildcard(linkedJobName)};\n" +
                    $"$linkedJobs = $sbJob.LinkedJob;\n" +
                    $"$linkedJobs += New-VBRSureBackupLinkedJob -Job $job;\n" +
                    $"$opts = Set-VBRSureBackupJobVerificationOptions -VerificationOptions $sbJob.VerificationOptions -EnableMalwareScan;\n";
        // With updateSchedule, the SureBackup job is scheduled to run after the linked job.
        // Without it, -EnableSchedule is passed the job's current ScheduleEnabled value, so the
        // schedule state is kept.
        if (updateSchedule) psCmd += $"$sched = New-VBRSureBackupJobScheduleOptions -Type AfterJob -ParentJob $job;\n";
        var scheduleOpt = updateSchedule ? "-ScheduleOptions $sched -EnableSchedule" : "-EnableSchedule:$sbJob.ScheduleEnabled";
        psCmd += $"{GetSetVbrSureBackupJobCmdletName(sbJobType)} -Job $sbJob -LinkedJob $linkedJobs {enableLinkOpt} -VerificationOptions $opts {scheduleOpt} {geolocationOpt} | Out-Null;";
        var result = await ps.ExecuteCommandSafeAsync(psCmd, cancellationToken);
        if (result.Error != null) throw result.Error;
    }

    public void StartZip(string vmName, string vmUid, EntityType vmType, string repoName, bool checkGeolocation)
    {
	    StartZipAsync(vmName, vmUid, vmType, repoName, checkGeolocation, CancellationToken.None).GetAwaiter()
		    .GetResult();
    }

    public async Task StartZipAsync(string vmName, string vmUid, EntityType vmType, string repoName,
	    bool checkGeolocation,
	    CancellationToken cancellationToken)
    {
        using var ps = await CreatePowerShellSessionAsync(cancellationToken);
        await using var autoDisconnect = new PowershellCommandRunnerOnDispose(ps, "Disconnect-VBRServer;");
        var geolocationOption = checkGeolocation ? string.Empty : "-Force";
        // The repository name is escaped like job names before it is passed to -BackupRepository.
        var psCmd = $"$vm = {ComposeFindVbrVmCommand(vmName, vmUid, vmType)};\n" +
                    $"Start-VBRZip -BackupRepository {QuoteWildcard(repoName)} -Entity $vm -RunAsync {geolocationOption} | Out-Null;";
        var result = await ps.ExecuteCommandSafeAsync(psCmd, cancellationToken);
        if (result.Error != null) throw result.Error;
    }

	/// <summary>
	/// Returns a connected session that the caller owns. If the import or connect step fails, the
	/// session is disposed and the error rethrown, so no half-open session is returned.
	/// </summary>
	private async Task<PowerShellAdapter.IPowerShellSession> CreatePowerShellSessionAsync(CancellationToken cancellationToken)
	{
		// Each setting falls back to a fresh default config's value when unset; both log limits
		// come from the same PowershellLogTextLimit option.
		var config = new PowerShellAdapter.PowerShellAdapterConfig
		{
			LogCommandTextLimit = Config.RemedyService.PowershellLogTextLimit ??
			                      new PowerShellAdapter.PowerShellAdapterConfig().LogCommandTextLimit,
			LogResponseTextLimit = Config.RemedyService.PowershellLogTextLimit ??
			                       new PowerShellAdapter.PowerShellAdapterConfig().LogResponseTextLimit,
			CommandTimeout = Config.RemedyService.PowershellCommandTimeout ??
			                 new PowerShellAdapter.PowerShellAdapterConfig().CommandTimeout
		};
		var pf = new PowerShellAdapter(OneAgentLogProvider.LoggerFactory, config);
		var ps = pf.StartSession();
		try
		{
			// Command text goes to trace, console output to information and console errors to
			// warning, each prefixed for the log.
			ps.OnCommandEvent += s => logger.LogTrace("ExecPS: " + s);
			ps.OnConsoleMsgEvent += s => logger.LogInformation("PS: " + s);
			ps.OnConsoleErrorEvent += s => logger.LogWarning("PS: " + s);
			var importResult = await ps.ExecuteCommandSafeAsync(
				$"Import-Module -DisableNameChecking {Config.RemedyService.VbrPowershellModule};", cancellationToken);
			if (importResult.Error != null) throw importResult.Error;
			// The connection is made once per session, so every public operation opens and closes
			// its own server connection.
			var connectResult = await ps.ExecuteCommandSafeAsync("Connect-VBRServer;", cancellationToken);
			if (connectResult.Error != null) throw connectResult.Error;
			return ps;
		}
		catch
		{
			ps.Dispose();
			throw;
		}
	}

	/// <summary>
	/// Builds a single-quoted PowerShell literal in which each quote is doubled to escape it; for
	/// example, it's becomes 'it''s'.
	/// </summary>
	private static string Quote(string arg)
	{
		const string quote = "'";
		arg = arg.Replace(quote, quote + quote);
		return quote + arg + quote;
	}

	/// <summary>
	/// Wraps the quoted literal in WildcardPattern.Escape so that -Name parameters, which accept
	/// wildcards, match the text literally. For example, Job[1] yields
	/// ([System.Management.Automation.WildcardPattern]::Escape('Job[1]')). Backticks are doubled
	/// after quoting.
	/// </summary>
	private static string QuoteWildcard(string arg)
	{
		arg = Quote(arg);
		arg = arg.Replace("`", "``");
		return $"([System.Management.Automation.WildcardPattern]::Escape({arg}))";
	}

	/// <summary>
	/// Builds an expression that finds entities by escaped name, keeps those whose ID equals vmUid
	/// cast to [GUID], and takes the first; the doubled braces in the format emit literal braces
	/// around the filter. EvteTo compares Uuid using Find-VBRViEntity, and EsxiHost compares
	/// Reference using Find-VBRHvEntity. Any other type throws ArgumentOutOfRangeException.
	/// </summary>
	private static string ComposeFindVbrVmCommand(string vmName, string vmUid, EntityType vmType)
	{
		string findCommand;
		string predicate;
		switch (vmType)
		{
			case EntityType.EvteTo:
				findCommand = "Find-VBRViEntity";
				// vmUid uses plain Quote, not QuoteWildcard, because it goes to -eq and a [GUID]
				// cast rather than to a wildcard parameter.
				predicate = "$_.Uuid -eq [GUID]" + Quote(vmUid);
				break;
			case EntityType.EsxiHost:
				findCommand = "Find-VBRHvEntity";
				predicate = "$_.Reference -eq [GUID]" + Quote(vmUid);
				break;
			default:
				throw new ArgumentOutOfRangeException(nameof(vmType), vmType, "Invalid VM type");
		}

		return $"({findCommand} -Name {QuoteWildcard(vmName)} | ? {{{predicate}}})[0]";
	}

	/// <summary>
	/// Only EvteTo and EsxiHost are supported; any other type throws before the script is built.
	/// </summary>
	private static string GetAddVmToJobCmdletName(EntityType vmType)
	{
		string cmdlet;
		switch (vmType)
		{
			case EntityType.EvteTo:
				cmdlet = "Add-VBRViJobObject";
				break;
			case EntityType.EsxiHost:
				cmdlet = "Add-VBRHvJobObject";
				break;
			default:
				throw new ArgumentOutOfRangeException(nameof(vmType), vmType, "Invalid VM type");
		}

		return cmdlet;
	}

	/// <summary>
	/// Only ContentScan maps to the content-scan cmdlet; every other BpSbJobType uses
	/// Set-VBRSureBackupJob.
	/// </summary>
	private static string GetSetVbrSureBackupJobCmdletName(BpSbJobType jobType)
	{
		var cmdlet = jobType == BpSbJobType.ContentScan ? "Set-VBRSureBackupContentScanJob" : "Set-VBRSureBackupJob";
		return cmdlet;
	}

}
