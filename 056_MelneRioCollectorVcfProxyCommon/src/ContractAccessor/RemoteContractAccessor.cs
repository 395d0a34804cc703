/*
 * Runs calls on a remote contract with retries. Each public Execute method gets a compiled
 * delegate for the given MethodInfo and hands it to ExecuteAsync, which fetches the contract for
 * the agent from the spec on every attempt and invokes the delegate. A failure goes first to the
 * spec's exception handler. Network-style failures are then logged, collected and retried after a
 * delay, while any other failure is rethrown at once. The synchronous variants block on the same
 * async loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Vcf.Proxy.Common.Extensions;
using Cyleno.SPP.Communication;

namespace MelneRio.Collector.Vcf.Proxy.Common.ContractAccessor
{
   public class RemoteContractAccessor<TContract, TAgentId>
      where TContract : class
   {
      private readonly RemoteContractAccessorSpec<TContract, TAgentId> _spec;
      private readonly ILogger                                         _logger;

      public RemoteContractAccessor(RemoteContractAccessorSpec<TContract, TAgentId> spec, ILogger logger)
      {
         _spec   = spec;
         _logger = logger;
      }

      /// <summary>
      /// Unwraps nested failures: a TargetInvocationException is judged by its inner exception (a
      /// null inner matches no case, so false), and an AggregateException is retryable if any of
      /// its inner exceptions is.
      /// </summary>
      private bool IsRetryable(Exception e)
      {
         return e switch
         {
            SocketException      => true,
            IOException          => true,
            NamedPierNotFound    => true,
            EndpointShutdownException => true,
            TargetInvocationException tie => IsRetryable(tie.InnerException),
            AggregateException aggregateException => aggregateException.InnerExceptions.Any(IsRetryable),
            _ => false
         };

      }

      private async Task<TResult> ExecuteAsync<TResult>(string methodSignature, Func<TContract, Task<TResult>> action)
      {
         var exceptions = new List<Exception>();
         // Attempts run from 1 to RetriesCount. With RetriesCount 3 and three SocketExceptions
         // there are three logged attempts and three delays, then an AggregateException with three
         // inner exceptions. A count of zero or less makes no call and throws an empty aggregate.
         for (int i = 1; i <= _spec.RetriesCount; i++)
         {
            try
            {
               // The contract is fetched anew on each attempt, so a retry can pick up a new
               // instance. A null contract throws InvalidOperationException, which is not
               // retryable and so is rethrown after the handler sees it.
               TContract contract = await _spec.ContractGetter(_spec.AgentId)
                                     ?? throw new InvalidOperationException("Contract getter is not set");
               return await action(contract);
            }
            catch (Exception e)
            {
               try
               {
                  // pass exception to exception handler first
                  _spec.RemoteCallExceptionHandler(_spec.AgentId, e);
               }
               catch (Exception exceptionHandlerException)
               {
                  // A failing handler is only logged, so it cannot stop the retry decision below.
                  _logger.Error(exceptionHandlerException,
                      $"Failed to handle exception from the call of the vcf method {methodSignature} on the agent {_spec.AgentId}");
               }

               if (IsRetryable(e))
               {
                  _logger.Error(
                     e,
                     $"Exception while executing vcf method {methodSignature} on the agent {_spec.AgentId}, attempt {i}, going to retry...");

                  exceptions.Add(e);
                  await Task.Delay(_spec.RetriesDelay);
               }
               else
               {
                  _logger.Error(
                     e,
                     $"Non-retryable exception while executing vcf method {methodSignature} on the agent {_spec.AgentId}");

                  // A bare throw keeps the original stack trace.
                  throw;
               }
            }
         }

         throw new AggregateException(
            $"VCF call {methodSignature} on the agent {_spec.AgentId} failed after {_spec.RetriesCount} attempts. See inner exceptions for details",
            exceptions);
      }

      public Task<TResult> ExecuteWithResultAsync<TResult>(MethodInfo method, params object?[]? arguments)
      {
         var expression = RemoteContractAccessorExpressionBuilder<TContract>.Build<Task<TResult>>(method);

         return ExecuteAsync(method.GetSignature(), async contract => await expression(contract, arguments));
      }

      public Task ExecuteWithParamsAsync(MethodInfo method, params object?[]? arguments)
      {
         var expression = RemoteContractAccessorExpressionBuilder<TContract>.Build<Task>(method);

         return ExecuteAsync(method.GetSignature(),
                             async contract =>
                             {
                                await expression(contract, arguments);
                                // The true only fills the Task<TResult> shape that ExecuteAsync
                                // needs; callers see a plain Task.
                                return true;
                             });
      }

      public TResult ExecuteWithResult<TResult>(MethodInfo method, params object?[]? arguments)
      {
         var expression = RemoteContractAccessorExpressionBuilder<TContract>.Build<TResult>(method);

         // Blocks the calling thread until all attempts finish; GetResult rethrows the exception
         // itself rather than wrapping it.
         return ExecuteAsync(method.GetSignature(), contract => Task.FromResult(expression(contract, arguments)))
            .ConfigureAwait(false).GetAwaiter().GetResult();
      }

      public void ExecuteSync(MethodInfo method, params object?[]? arguments)
      {
         // Uses bool because the expression builder appends a constant true after a void call, so
         // a void method's delegate returns that true.
         var expression = RemoteContractAccessorExpressionBuilder<TContract>.Build<bool>(method);

         ExecuteAsync(method.GetSignature(), contract =>
         {
             expression(contract, arguments);
             return Task.FromResult(true);
         }).ConfigureAwait(false).GetAwaiter().GetResult();
      }
   }
}
