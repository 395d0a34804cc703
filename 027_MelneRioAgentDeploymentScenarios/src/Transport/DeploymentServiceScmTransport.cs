/*
 * Drives a Windows service on a given machine through the service control manager as a deployment
 * transport. It can install and run a service executable, stop, start or delete the service, and
 * read its last result. Every operation goes through DoWithScm, which optionally impersonates the
 * configured credentials, and then through ExecuteScmAction, which connects the single
 * DeployScmService before invoking the action and logs any failure before rethrowing. The
 * DeployScmService is created in the constructor and disposed in Dispose, so the transport is not
 * usable after Dispose.
 */
using MelneRio.Agent.Interface.Models;
using System;
using System.Security.Principal;
using System.Threading.Tasks;
using MelneRio.Agent.Deployment.Common;
using MelneRio.Agent.Deployment.Common.Services;
using Cyleno.Deployment.Implementation.DeploymentTransport.Transport.Deploy;
using MelneRio.Agent.Deployment.Scenarios.Activities.Services;
using Microsoft.Extensions.Logging;
using System.IO;
using Microsoft.Win32.SafeHandles;
using MelneRio.Net;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    internal class DeploymentServiceScmTransport : IDeploymentServiceTransport
    {
        private readonly ILogger _log;
        /// <summary>
        /// Default timeout, in seconds, for ExecuteCommand when the caller passes none; 180 becomes
        /// a three-minute TimeSpan.
        /// </summary>
        private const int ExecutionTimeout = 180;
        private readonly DeployScmService _scm;
        private readonly string _root;
        private readonly Credential _credentials;
        private readonly string _machineName;
        private readonly string _serviceName;

        /// <summary>
        /// Credentials are optional; when they are null, every SCM operation runs under the current
        /// process identity.
        /// </summary>
        public DeploymentServiceScmTransport(
            string _rootDirectory, 
            ILogger log, 
            string machineName, 
            string serviceName, 
            Credential credentials = null)
        {
            _log = log;
            _scm = new DeployScmService(log, machineName, serviceName);
            _root = _rootDirectory;
            _credentials = credentials;
            _machineName = machineName;
            _serviceName = serviceName;
        }
        
        public Task Dispose(bool taskCompleted)
        {
            _scm.Dispose();
            return Task.CompletedTask;
        }        
        
        /// <summary>
        /// A running service is stopped first, and the service is created only if it is missing, so
        /// an existing service keeps its registered executable even if serviceExecutable names
        /// another. Example: with root C:\Deploy and serviceExecutable bin\svc.exe, a new service
        /// points at C:\Deploy\bin\svc.exe; an already absolute serviceExecutable is kept as is by
        /// Path.Combine.
        /// </summary>
        public async Task<DeployGResult> ExecuteCommand(
            string serviceExecutable,
            string[] commandArguments,
            TimeSpan? timeout = null)
        {
            var fullServiceExecutable = GetAbsolutePath(serviceExecutable);
            var executionTimeout = timeout ?? TimeSpan.FromSeconds(ExecutionTimeout);

            _log.LogInformation("Running {Executable}", fullServiceExecutable);
            
            return DoWithScm(scm =>
            {
                if (scm.IsServiceExist && scm.ServiceState == ServiceState.Running)
                {
                    scm.StopService();
                }
                if (!scm.IsServiceExist)
                {
                    scm.CreateService(fullServiceExecutable);
                }
                // The field is the same instance that was passed in as scm, so the service that
                // was just stopped or created is the one executed.
                return _scm.Execute(executionTimeout, commandArguments);
            });
        }

        /// <summary>
        /// Removal is idempotent: a missing service is only logged, and a running one is stopped
        /// before deletion. Errors are logged here with the machine and service name, rethrown, and
        /// then logged a second time by ExecuteScmAction.
        /// </summary>
        public void DeleteServiceIfExists()
        {
            DoWithScm(scm =>
            {
                try
                {
                    if (scm.IsServiceExist)
                    {
                        _log.LogInformation($"Service {_machineName}\\{_serviceName} exists.");
                        if (scm.ServiceState == ServiceState.Running)
                        {
                            _log.LogInformation($"Stopping service {_machineName}\\{_serviceName}...");
                            scm.StopService();
                            _log.LogInformation($"The service {_machineName}\\{_serviceName} has been stopped");
                        }
                        else
                        {
                            _log.LogInformation($"Service {_machineName}\\{_serviceName} is not running. " +
                                                $"The Service state is {scm.ServiceState}");
                        }

                        _log.LogInformation($"Removing service {_machineName}\\{_serviceName}...");
                        scm.DeleteService();
                        _log.LogInformation($"Service {_machineName}\\{_serviceName} has been removed");
                    }
                    else
                    {
                        _log.LogInformation($"Service {_machineName}\\{_serviceName} does not exist.");
                    }
                    // The boolean only satisfies DoWithScm's generic return type and is discarded,
                    // as in StopService and StartService.
                    return true;
                }
                catch (Exception ex)
                {
                    _log.LogError(ex, "Failed to delete the service {MachineName}\\{ServiceName}: {Error}",
                        _machineName, _serviceName, ex.Message);
                    throw;
                }
            });
        }

        public void StopService()
        {
            DoWithScm(scm =>
            {
                scm.StopService();
                return true;
            });
        }
        
        public void StartService()
        {
            DoWithScm(scm =>
            {
                scm.StartService();
                return true;
            });
        }
        
        /// <summary>
        /// Wraps the synchronous status read in a completed task; the lookup uses only the service
        /// set at construction, and serviceExecutable plays no part in it.
        /// </summary>
        public Task<DeployGResult> GetLastResult(string serviceExecutable)
        {
            return Task.FromResult(DoWithScm(scm =>
            {
                var status = scm.GetLastStatus();
                return status;
            }));
        }
        
        /// <summary>
        /// With credentials, logs on with the NewCredentials logon type, whose identity Windows
        /// applies to outbound network access while the local identity is kept. The action then
        /// runs impersonated, and the token is disposed after it returns. Only the user name and
        /// domain are logged, never the password. With credentials on a non-Windows system the call
        /// throws NotSupportedException; without credentials no operating-system check is made.
        /// </summary>
        private T DoWithScm<T>(Func<DeployScmService, T> action)
        {
            if (_credentials != null)
            {
                _log.LogInformation("Using credentials Username:{UserName} Domain:{Domain}",
                    _credentials.NetworkCredential.UserName, _credentials.NetworkCredential.Domain);
                
                using var token = Util.LogonUser(_credentials.NetworkCredential.UserName, _credentials.NetworkCredential.Domain, 
                    _credentials.NetworkCredential.Password, Util.Logon32LogonType.NewCredentials, Util.Logon32LogonProvider.WinNt50);
                
                if (OperatingSystem.IsWindows())
                {
                    return WindowsIdentity.RunImpersonated(token, () =>
                    {
                        return ExecuteScmAction(action);
                    });
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
            return ExecuteScmAction(action);
        }

        /// <summary>
        /// Connect runs before every action. Connection failures and action failures are logged
        /// with different messages so the log shows which phase failed, and both are rethrown
        /// unchanged.
        /// </summary>
        private T ExecuteScmAction<T>(Func<DeployScmService, T> action)
        {
            try
            {
                _scm.Connect();
            } 
            catch (Exception ex)
            {
                _log.LogError(ex, "Failed to connect to service {Machine}\\{Service} using SCM. {Error}",
                    _machineName, _serviceName, ex.Message);
                throw;
            }

            try
            {
                return action.Invoke(_scm);    
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "Failed to execute an action on the service {Machine}\\{Service} using SCM. {Error}",
                    _machineName, _serviceName, ex.Message);
                throw;
            }
        }
        
        private string GetAbsolutePath(string relativePath) => Path.Combine(_root, relativePath);
    }
}
