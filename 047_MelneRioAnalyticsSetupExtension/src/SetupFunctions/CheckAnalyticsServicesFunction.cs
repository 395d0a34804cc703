/*
 * Setup step that reads SQL Server settings and deployment task XML from callback properties and
 * checks the tasks against the database. It writes the updated XML back and saves the tasks to a
 * repository. When a service account is configured, the whole step runs impersonated under a
 * new-credentials logon for that account. Otherwise it runs as the current identity. Exceptions
 * pass up to the base class, which maps them to the error exit code.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Microsoft.Extensions.Logging;
using Microsoft.Win32.SafeHandles;
using MelneRio.Analytics.SetupExtension.Auxiliary;
using MelneRio.Analytics.SetupExtension.Auxiliary.DeploymentTasks;
using static MelneRio.Analytics.SetupExtension.Constants.CallbackProperties;

namespace MelneRio.Analytics.SetupExtension.SetupFunctions
{
    public sealed class CheckAnalyticsServicesFunction : SetupFunctionBase
    {
        /// <summary>
        /// Values follow the Win32 LOGON32_* numbering: INTERACTIVE is 2 and the next three count
        /// on to 5, then UNLOCK restarts at 7, so NEW_CREDENTIALS is 9.
        /// </summary>
        private enum LogonType
        {
            LOGON32_LOGON_INTERACTIVE = 2,
            LOGON32_LOGON_NETWORK,
            LOGON32_LOGON_BATCH,
            LOGON32_LOGON_SERVICE,
            LOGON32_LOGON_UNLOCK = 7,
            LOGON32_LOGON_NETWORK_CLEARTEXT,
            LOGON32_LOGON_NEW_CREDENTIALS,
        }

        private enum LogonProvider
        {
            LOGON32_PROVIDER_DEFAULT,
            LOGON32_PROVIDER_WINNT35,
            LOGON32_PROVIDER_WINNT40,
            LOGON32_PROVIDER_WINNT50,
            LOGON32_PROVIDER_VIRTUAL,
        }


        /// <summary>
        /// SetLastError lets a failed logon be reported through Marshal.GetLastWin32Error. The
        /// caller owns the returned token handle.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
            int dwLogonType, int dwLogonProvider, out SafeAccessTokenHandle phToken);

        /// <summary>
        /// Returns false and leaves all three outputs empty when no service account name is set.
        /// The password goes through the secured read, so it is masked in logs.
        /// </summary>
        private bool GetAccount(ref string user, ref string domain, ref string password)
        {
            user = string.Empty;
            domain = string.Empty;
            password = string.Empty;

            var accountName = ReadCallbackProperty(Constants.CallbackProperties.ServiceParameters.UserName);
            var accountPassword = ReadSecuredCallbackProperty(Constants.CallbackProperties.ServiceParameters.Password);

            if (accountName.Length > 0)
            {
                // A leading dot stands for the local machine: ".\svc" becomes "HOST\svc" on a
                // machine named HOST.
                if (accountName.StartsWith('.'))
                {
                    accountName = Environment.MachineName + accountName[1..];
                }

                // Translating to a SID and back gives the canonical DOMAIN\name form, which the
                // split below relies on. It throws if the account cannot be resolved.
                accountName = ((SecurityIdentifier)(new NTAccount(accountName)
                        .Translate(typeof(SecurityIdentifier))))
                    .Translate(typeof(NTAccount))
                    .Value;
                user = accountName.Split('\\')[1];
                domain = accountName.Split('\\')[0];
                password = accountPassword;
                return true;
            }

            return false;
        }

        private ExitCode ExecuteInternal()
        {
            Log.LogInformation($"Context: {WindowsIdentity.GetCurrent().Name}");

            // A missing or non-numeric value becomes 0 cast to DbConnectionType rather than an
            // error.
            var connectionType =
                (DbConnectionType)ReadCallbackProperty(Constants.CallbackProperties.DbConnectionParameters.ConnectionType)
                .AsIntOrDefault();
            // Server and database are required, and an empty value throws with the matching
            // resource message.
            var address = ReadCallbackProperty(Constants.CallbackProperties.DbConnectionParameters.Address)
                .ThrowIfNullOrEmpty(Resources.Error_DatabaseAddress);

            var databaseName = ReadCallbackProperty(Constants.CallbackProperties.DbConnectionParameters.DatabaseName)
                .ThrowIfNullOrEmpty(Resources.Error_DatabaseName);

            var userName = ReadCallbackProperty(Constants.CallbackProperties.DbConnectionParameters.UserName);

            var password = ReadSecuredCallbackProperty(Constants.CallbackProperties.DbConnectionParameters.Password);

            // Certificate trust defaults to true when the property is empty, while initializing
            // defaults to false.
            var trustCertificate = ReadCallbackProperty(Constants.CallbackProperties.DbConnectionParameters.TrustCertificate)
                .AsBoolOr(true);

            var isInitializing = ReadCallbackProperty(IsInitializing).AsBoolOr(false);

            Log.LogInformation(
                "Parameters:\n\tserver={address}\n\tdatabase={databaseName}\n\tUserId={userid}\n\ttrustCert={}\n\tisInitializing={}",
                address, databaseName, userName, trustCertificate, isInitializing);

            DbConnectionParams dbParams = new()
            {
                Type = connectionType,
                Server = address,
                Database = databaseName,
                UserName = userName,
                Password = password,
                TrustCertificate = trustCertificate
            };

            // All chunk properties are read and joined in suffix order to rebuild one XML string.
            var deploymentTasksXml = ReadSecuredChunkedCallbackProperty(AnalyticsDeploymentTasksXml);

            var connectionString = Utils.BuildSqlConnectionString(dbParams);

            DeploymentTasksChecker checker = new(Log);

            // Tasks are built fresh from the database when no stored XML exists or initialization
            // is requested. Otherwise the stored tasks are deserialized and rechecked.
            if (string.IsNullOrEmpty(deploymentTasksXml) | isInitializing)
            {
                deploymentTasksXml = Utils.SerializeToXml(checker.CreateCheckedDeploymentTasks(connectionString));
                // The result is written back in chunks of at most 64 KiB of UTF-16, so a later run
                // can recheck it.
                WriteSecuredChunkedCallbackProperty(deploymentTasksXml,
                    AnalyticsDeploymentTasksXml, Constants.CallbackProperties.AnalyticsDeploymentTasksXmlChunkSizeBytes);

                Log.LogInformation("New deployment tasks xml has been generated.");
            }
            else
            {
                deploymentTasksXml = Utils.SerializeToXml(
                    checker.ReCheck(Utils.DeserializeFromXml<DeploymentTasks>(deploymentTasksXml)));
                WriteSecuredChunkedCallbackProperty(deploymentTasksXml,
                    AnalyticsDeploymentTasksXml, Constants.CallbackProperties.AnalyticsDeploymentTasksXmlChunkSizeBytes);

                Log.LogInformation("Rechecked deployment tasks xml has been generated.");
            }

            DeploymentTasksRepository repository = new(connectionString);

            // The XML just written is parsed again, so the repository receives the same content
            // the properties now hold.
            repository.SaveAnalyticsServiceDeploymentTasks(Utils.DeserializeFromXml<DeploymentTasks>(deploymentTasksXml));

            Log.LogInformation("Deployment tasks has been saved to repository.");

            return ExitCode.Success;
        }

        protected override ExitCode Execute()
        {
            // Needs an initial value because it is assigned inside the impersonation callback.
            ExitCode ret = ExitCode.Error;

            string accountName = string.Empty;
            string accountDomain = string.Empty;
            string accountPassword = string.Empty;

            if (GetAccount(ref accountName, ref accountDomain, ref accountPassword))
            {
                // A new-credentials logon with the WINNT50 provider keeps the local identity but
                // presents the given account on outbound network connections, such as to SQL
                // Server.
                bool result = LogonUser(
                    accountName,
                    accountDomain,
                    accountPassword,
                    (int)LogonType.LOGON32_LOGON_NEW_CREDENTIALS,
                    (int)LogonProvider.LOGON32_PROVIDER_WINNT50,
                    out var userHandle);

                if (!result)
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                Log.LogInformation($"LogonUser:{accountDomain}\\{accountName}={result}.");

                using (userHandle)
                {
                    WindowsIdentity.RunImpersonated(userHandle, () => { ret = ExecuteInternal();});
                }
            }
            else
            {
                ret = ExecuteInternal();
            }

            return ret;
        }
    }
}
