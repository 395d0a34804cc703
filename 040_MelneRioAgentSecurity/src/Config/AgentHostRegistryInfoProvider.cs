/*
 * Supplies the agent host's name and port, and a certificate thumbprint, from values under one
 * HKLM registry key. An empty host name falls back to DNS resolution. A port that is missing, not
 * an integer or not positive falls back to 2805. The thumbprint is read only on Windows and is
 * polled until it appears or the timeout expires. Every failure while reading the thumbprint gives
 * an empty string rather than an exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Utils;
using MelneRio.Agent.Security.Models;
using Microsoft.Extensions.Logging.Abstractions;

namespace MelneRio.Agent.Security.Config;

public class AgentHostRegistryInfoProvider(ILogger<AgentHostRegistryInfoProvider> logger)
   : IAgentHostInfoProvider, IAgentHostCertificateThumbprintProvider
{
   private const string MelneRioConfigRegistry = @"SOFTWARE\Cyleno\Cyleno ONE";

   private const string OneAgentHostCertificateThumbprint = "OneAgentHostCertificateThumbprint";

   private const string OneAgentHostName = "OneAgentHostName";

   private const string OneAgentHostPort = "OneAgentHostPort";

   /// <summary>
   /// Reading every 5 seconds for up to 10 minutes means roughly 120 registry reads before giving
   /// up.
   /// </summary>
   private static readonly TimeSpan RetryInterval = TimeSpan.FromSeconds(5);
   private static readonly TimeSpan Timeout = TimeSpan.FromMinutes(10);

   public Task<AgentHostInfo> GetAgentHostInfoAsync(CancellationToken cancellation)
   {
      using var logOp = logger.Operation();
      try
      {
         var hostName = GetValueFromRegistry(MelneRioConfigRegistry, OneAgentHostName);
         if (string.IsNullOrEmpty(hostName))
         {
            hostName = DnsNameResolver.ResolveHostName();
         }

         var hostPortValue = GetValueFromRegistry(MelneRioConfigRegistry, OneAgentHostPort);
         // Examples: "8443" gives 8443, while "0", "-1", "abc" or a missing value all give 2805.
         var hostPort = (int.TryParse(hostPortValue, out var portValue) && portValue > 0) ? portValue : 2805;

         logger.LogInformation("Hostname: {HostName}, Port: {Port}", hostName, hostPort);

         return Task.FromResult(new AgentHostInfo(hostName, hostPort));
      }
      catch (Exception e)
      {
         logOp.SetErrorResult(e);
         throw;
      }
   }

   public string GetThumbprint()
   {
      try
      {
         return OsTypeResolver.GetOsType() == OsTypeEnum.Windows
            ? GetValueFromRegistryKey(MelneRioConfigRegistry, OneAgentHostCertificateThumbprint, RetryInterval, Timeout)
            : string.Empty;
      }
      catch (Exception e)
      {
         logger.LogError(e, "Failed to read root certificate thumbprint from the registry. {Error}", e.Message);
         return string.Empty;
      }
   }
   private string GetValueFromRegistryKey(string keyName, string valueName, TimeSpan retryInterval, TimeSpan timeout)
   {
      using var cts = new CancellationTokenSource(timeout);

      try
      {
         while (!cts.IsCancellationRequested)
         {
            var value = GetValueFromRegistry(keyName, valueName);
            if (string.IsNullOrEmpty(value))
            {
               // This blocks the calling thread. If the timeout fires during the delay, the delay
               // throws OperationCanceledException, which the catch below handles.
               Task.Delay(retryInterval, cts.Token).ConfigureAwait(false).GetAwaiter().GetResult();
               continue;
            }

            return value;
         }

         // Reached only if the token is cancelled between two reads; it sends that case down the
         // same cancellation path.
         cts.Token.ThrowIfCancellationRequested();
      }
      catch (OperationCanceledException)
      {
         logger.LogWarning(
            $"Failed to get root certificate thumbprint from the registry in the given time of {timeout}.");
      }

      return string.Empty;
   }

   private string GetValueFromRegistry(string keyName, string valueName)
   {
      using (var key = Registry.LocalMachine.OpenSubKey(keyName))
      {
         // OpenSubKey returns null for a missing key and GetValue returns the given default for a
         // missing value, so both cases end as an empty string.
         return key?.GetValue(valueName, "").ToString() ?? string.Empty;
      }
   }
}
