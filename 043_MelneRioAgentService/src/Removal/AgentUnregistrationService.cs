/*
 * Acts as a main agent service whose only job is to unregister this agent and shut the host down.
 * StartAsync configures the agent and opens the network connection under a 10-second limit, then
 * launches unregistration in the background. StopAsync waits for that task before closing the
 * connection. Unregistration cleans up satellites, calls UnregisterAgent on the remote host
 * contract, stops the connection and deletes the client certificate. It logs most failures instead
 * of letting them escape and ends by stopping the application.
 */
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Core;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Contracts;
using System.Threading.Tasks;
using System.Threading;
using System;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Service.Removal;

internal class AgentUnregistrationService : IAgentMainService
{
   private readonly ILogger<AgentUnregistrationService>  _logger;
   private readonly IAgentNetworkConnection     _agentNetworkConnection;
   private readonly IAgentConfigurator       _configurator;
   private readonly IOneAgentConfigProvider      _configProvider;
   private readonly ICertificateManager      _certificateManager;
   private readonly IHostApplicationLifetime     _applicationLifetime;
   private readonly ISatellitesRunnerManager     _satelliteRunnerManager;

   /// <summary>
   /// Its token feeds both StartAsync's linked token and the background unregistration task.
   /// </summary>
   private readonly CancellationTokenSource   _cts = new();
   private Task? _unregistrationTask;

    public AgentUnregistrationService(IOneAgentConfigProvider configProvider, IAgentNetworkConnection agentNetworkConnection,
      IAgentConfigurator configurator, ICertificateManager certificateManager, IHostApplicationLifetime appLifetime,
      ISatellitesRunnerManager satelliteRunnerManager, ILogger<AgentUnregistrationService> logger)
   {
      _configProvider     = configProvider;
      _configurator       = configurator;
      _certificateManager = certificateManager;
      _agentNetworkConnection   = agentNetworkConnection;
      _logger       = logger;
      _satelliteRunnerManager   = satelliteRunnerManager;
      _applicationLifetime   = appLifetime;
   }

   public async Task StartAsync(CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation();

      // The linked token cancels on whichever comes first: the host's token, the 10-second timer
      // or _cts. Configuration failures propagate out of StartAsync; only a failure to start the
      // connection is logged and swallowed.
      using var connectionTimeoutCts = new CancellationTokenSource(TimeSpan.FromSeconds(10));
      using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, connectionTimeoutCts.Token, _cts.Token);
      var token = linkedCts.Token;
      await _configurator.ConfigureAgentAsync(token);

      try { await _agentNetworkConnection.StartAsync(token); }
      catch (Exception ex) { _logger.LogError("Failed to start network connection. " + ex.Message); }

      // The task gets _cts.Token rather than the linked token, which is disposed when StartAsync
      // returns and would also expire with the startup window.
      _unregistrationTask = Task.Run(async () => await UnregisterAgentAsync(_cts.Token));
   }

   public async Task StopAsync(CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation();
      if (_unregistrationTask != null)
      {
         // Waiting here keeps the connection open until unregistration has finished using it.
         await _unregistrationTask;
      }

      await _agentNetworkConnection.StopAsync(cancellationToken);
   }

   private async Task UnregisterAgentAsync(CancellationToken cancellationToken)
   {
      // One 10-second limit covers satellite cleanup, fetching the contract, the remote call and
      // stopping the connection together, since all share this token.
      using var registrationTimeoutCts = new CancellationTokenSource(TimeSpan.FromSeconds(10));
      using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(registrationTimeoutCts.Token, cancellationToken);
      var token = linkedCts.Token;

      // Clean up satellites
      try { await CleanUpSatellites(token); }
      catch (Exception ex) { _logger.LogError(ex, "Failed to clean up satellites"); }

      _logger.Information("Unregistering agent");
      using var logOp = _logger.Operation(nameof(UnregisterAgentAsync));
      
      try
      {
         // If reading the config or getting the contract throws, the outer catch logs it. The
         // inner finally is never entered, so the certificate stays in place.
         var config = _configProvider.GetAgentConfig();
         var agentHostContract = await _agentNetworkConnection.GetRemoteHostContractAsync<IAgentHostContract>(token);

         try
         {
            try
            {
               await agentHostContract.UnregisterAgent(config.AgentId, config.InstanceId, token);
               _logger.LogInformation("The agent has been unregistered");
            }
            catch (Exception ex) { _logger.LogError(ex, "Failed to unregister agent. " + ex.Message); }
            try { await _agentNetworkConnection.StopAsync(token); } 
            catch (Exception ex) { _logger.LogError(ex, "Failed to stop network connection. " + ex.Message); }
         }
         finally
         {
            // Placed in finally so the certificate is deleted even when unregistering or stopping
            // failed. It receives the background token, not the 10-second one.
            await RemoveAgentCertificateAsync(config.Connection.ClientCertThumbprint, cancellationToken);
         }
      }
      catch (Exception ex)
      {
         logOp.SetErrorResult(ex);
      }
      finally
      {
         // Waits one second, then asks the host to stop, whether or not unregistration succeeded.
         await Task.Delay(TimeSpan.FromSeconds(1));
         _applicationLifetime.StopApplication();
      }
   }

   /// <summary>
   /// Errors are recorded on the operation and swallowed, so the try/catch around the call in
   /// UnregisterAgentAsync never sees them.
   /// </summary>
   private async Task CleanUpSatellites(CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation(nameof(CleanUpSatellites));
      try
      {
         await _satelliteRunnerManager.CleanUpAsync(cancellationToken);
         logOp.SetSuccessResult("Satellites cleaned up successfully");
      }
      catch(Exception ex)
      {
         logOp.SetErrorResult(ex, "Failed to clean up satellites");
      }
   }

   private async Task RemoveAgentCertificateAsync(string certificateThumbprint, CancellationToken cancellationToken)
   {
      using var logOp = _logger.Operation("Removing agent's certificate " + certificateThumbprint + "...");

      // A null or empty thumbprint counts as success with nothing to delete. A failed delete is
      // logged and not rethrown.
      if (!string.IsNullOrEmpty(certificateThumbprint))
      {
         try
         {
            _certificateManager.DeleteCertificate(certificateThumbprint);
            logOp.SetSuccessResult("Removed certificate " + certificateThumbprint);
         }
         catch (Exception ex)
         {
            logOp.SetErrorResult(ex);
            return;
         }
      }
      else
      {
         logOp.SetSuccessResult("Certificate thumbprint is empty.");
      }
   }
}
