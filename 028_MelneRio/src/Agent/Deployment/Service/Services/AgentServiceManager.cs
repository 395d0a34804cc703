/*
 * Starts and stops Windows services through ScmService, looking each one up by a fixed name.
 * Connect fails with GOperationFailedException when the service is missing. Inside the start and
 * stop paths, a TimeoutException becomes GOperationFailedException and any other exception becomes
 * GUnexpectedException. Each connected service is disposed by a using block or a finally. Stopping
 * older agent services only logs failures, so one failing name does not stop the loop.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Common.Services;

namespace MelneRio.Agent.Deployment.Service.Services
{
    internal class AgentServiceManager
    {
        private readonly ILogger _logger;

        public AgentServiceManager(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Only a Running service is stopped; stopped or pending states are left as they are.
        /// </summary>
        private static readonly ServiceState[] StoppableStates = new[] { ServiceState.Running };

        internal void TryStartSupervisorService()
        {
            // Connect runs outside the try, so a missing service surfaces as
            // GOperationFailedException rather than being wrapped as unexpected.
            using (var service = Connect("CylenoOAS"))
            {
                try
                {
                    _logger.LogInformation($"Service state is {service.ServiceState}");
                    // Any state other than Running, including pending states, triggers a start
                    // request.
                    if (service.ServiceState != ServiceState.Running)
                    {
                        service.StartService();
                    }
                }
                catch (TimeoutException)
                {
                    throw new GOperationFailedException("Restarting Cyleno Analytics service timed out");
                }
                catch (Exception e)
                {
                    throw new GUnexpectedException(e.Message, e);
                }
            }
        }

        internal void TryStopSupervisorService()
        {
            using (var service = Connect("CylenoOAS"))
            {
                try
                {
                    StopService(service);
                }
                catch (TimeoutException)
                {
                    throw new GOperationFailedException("Stopping Cyleno Analytics service timed out");
                }
                catch (Exception e)
                {
                    throw new GUnexpectedException(e.Message, e);
                }
            }
        }

        internal void TryStopPreviousVersionsOfAgentService()
        {
            // Names of earlier agent service installations to look for. A name with no installed
            // service is skipped.
            string[] serviceNamesFound = { "MelneRioAgentSvc" };

            foreach (var serviceName in serviceNamesFound)
            {
                ScmService oldAgentService;
                if (TryConnect(serviceName, out oldAgentService))
                {
                    if (oldAgentService != null)
                    {
                        _logger.LogInformation($"Found a previous version of the Cyleno Analytics service {serviceName} running. Trying to stop..");
                        try
                        {
                            StopService(oldAgentService);
                        }
                        catch (Exception ex)
                        {
                            // The error is logged and not rethrown, so a failure here does not
                            // abort the caller.
                            _logger.LogError(ex, $"Failed to stop {serviceName}. {ex.Message}");
                        }
                        finally
                        {
                            oldAgentService.Dispose();
                        }
                    }
                }
            }
        }
        private void StopService(ScmService service)
        {
            _logger.LogInformation(string.Format("Service state is {0}", service.ServiceState));
            if (StoppableStates.Contains(service.ServiceState))
                service.StopService();
        }
        /// <summary>
        /// Works like TryConnect but throws GOperationFailedException naming the service when it is
        /// absent.
        /// </summary>
        private ScmService Connect(string serviceName)
        {
            ScmService service;

            if (
                    !TryConnect(serviceName, out service)
                    || service == null
                    )
            {
                throw new GOperationFailedException(string.Format("{0} not found", serviceName));

            }

            return service;
        }

        /// <summary>
        /// Returns true, together with the connected ScmService, only when IsServiceExist reports
        /// the service after Connect; otherwise service stays null.
        /// </summary>
        private bool TryConnect(string serviceName, out ScmService service)
        {
            service = null;

            var scm = new ScmService(serviceName);
            scm.Connect();

            if (scm.IsServiceExist)
                service = scm;

            return service != null;
        }        
    }
}
