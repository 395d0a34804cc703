/*
 * Tests an SSRS connection by launching a separate check process instead of connecting in-process.
 * It validates the URL and splits the username into domain and login. It serializes the check
 * settings to JSON and puts them in the configuration store. The launched job receives the store
 * key, the gRPC secret and the web API port through an InitialConfig argument string. The job's
 * exit code is cast to SsrsConnectionResult and mapped to a user-facing message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SelvoVio;
using Cyleno.Reporter.Service.Managers.Models;
using Cyleno.Reporter.Shared.Configurations;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Tasks.Jobs.JobObjectProcess;
using Cyleno.StructuredLogging;
using ILogger = Serilog.ILogger;

namespace Cyleno.Reporter.Service.Managers;

public static class SsrsConnectionValidator
{
    /// <summary>
    /// Used whenever the caller passes a null timeout.
    /// </summary>
    private const int DefaultTimeout = 60000;

    private static readonly ILogger Log = LogProvider.GetLogger();

    public static async Task<SsrsTestResult> Validate(SsrsTestModel ssrs, IConfigurationStore configurationStore, int? timeout, string grpcSecretKey)
    {
        // An empty URL returns Error at once, without starting any process.
        if (string.IsNullOrEmpty(ssrs.Uri))
        {
            return new SsrsTestResult { Result = SsrsConnectionResult.Error, Message = "SSRS server URL cannot be empty" };
        }

        // A failed parse is only logged. Login and domain stay null, and the check still runs with
        // the password.
        if (!TryParseUsername(ssrs.UserName, out var domain, out var login))
        {
            Log.Info("cannot parse username " + ssrs.UserName);
        }

        var checkConfiguration = new ReportServerCheckConfiguration
        {

            ReportServerUrl = ssrs.Uri,
            Username = login,
            Password = ssrs.Password,
            Domain = domain,
            Timeout = timeout ?? DefaultTimeout
        };

        var jsonData = JsonConvert.SerializeObject(checkConfiguration);
        // The credentials reach the job only through this store entry; the InitialConfig carries
        // just the returned key.
        var key = configurationStore.AddConfiguration(jsonData);

        var initialConfig = new InitialConfig
        {
            ExecutionType = ExecutionType.SsrsCheck,
            WebApiPort = ReporterSettings.WebApiHttpsPort,
            SecretKey = grpcSecretKey,
            ConfigurationStoreKey = key
        };

        // The using declaration disposes the job handle when the method returns.
        using var checkConnectionJob = JobProcess.RunJob(
            initialConfig.GetProgramPath(ReporterSettings.ReportingPath),
            initialConfig.GetArgumentString(),
            Log, true);

        // An exit code outside the listed enum values reaches the default arm below and throws
        // ArgumentOutOfRangeException.
        var retCode = (SsrsConnectionResult)await checkConnectionJob.WaitForExit();

        var ret = new SsrsTestResult { Result = retCode };

        ret.Message = retCode switch
        {
            SsrsConnectionResult.Success => "Success",
            SsrsConnectionResult.Error => "Unknown error",
            SsrsConnectionResult.NotAccess => "Cannot get SSRS server information",
            SsrsConnectionResult.ConnectionError => "Cannot connect to SSRS server",
            SsrsConnectionResult.NotAuthorized => "Connection failed with response code 401: Unauthorized",
            SsrsConnectionResult.NotSupportedVersion => "Cannot connect to the SSRS server. SSRS server 2012 or later is required.",
            SsrsConnectionResult.OperationTimedOut => "Connection failed. Operation has timed out.",
            SsrsConnectionResult.InvalidRemoteName => "Cannot resolve SSRS server DNS name",
            SsrsConnectionResult.ConnectToDatabaseFail => "SSRS server cannot connect to Cyleno ONE database",
            _ => throw new ArgumentOutOfRangeException(nameof(retCode)),
        };

        return ret;
    }

    private static bool TryParseUsername(string username, out string domain, out string login)
    {
        login = null;
        domain = null;

        if (string.IsNullOrEmpty(username))
            return false;

        // Exactly one kind of separator must be present. A name containing both '\' and '@' fails
        // both branches and returns false.
        if (username.Contains('\\') && !username.Contains('@'))
        {
            var split = username.Split('\\');

            if (split.Length != 2)
                return false;

            domain = split[0];
            login = split[1];
            return true;
        }

        if (username.Contains('@') && !username.Contains('\\'))
        {
            var split = username.Split('@');

            if (split.Length != 2)
                return false;

            domain = split[1];
            login = split[0];
            return true;
        }

        return false;
    }
}
