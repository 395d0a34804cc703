/*
 * Turns a removal notification into the AgentRemoved event and logs the raise as an operation. An
 * exception from any subscriber is logged and rethrown to the caller of NotifyAgentIsRemoved.
 */
using Microsoft.Extensions.Logging;
using System;
using MelneRio.Agent.Core.Interfaces;

namespace MelneRio.Agent.Service.Removal;

internal class AgentRemovalObserver : IAgentRemovalObserver
{
   private readonly ILogger<AgentRemovalObserver>   _logger;
   public event EventHandler<EventArgs>? AgentRemoved;

   public AgentRemovalObserver(ILogger<AgentRemovalObserver> logger)
   { 
      _logger = logger;
   }

   public void NotifyAgentIsRemoved()
   {
      OnAgentRemoval();
   }

   protected virtual void OnAgentRemoval()
   {
      using var logOp = _logger.Operation("Received agent removal notification");
      try
      {
         // With no subscribers the call is skipped, and the operation still records success.
         AgentRemoved?.Invoke(this, EventArgs.Empty);
         logOp.SetSuccessResult("Invoked AgentRemoved handler");
      }
      catch (Exception ex)
      {
         logOp.SetErrorResult(ex, ex.Message);
         throw;
      }
   }
}
