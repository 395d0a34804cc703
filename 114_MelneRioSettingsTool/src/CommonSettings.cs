/*
 * Shared helpers for the settings tool: constants and paths for the reporter update scripts, the
 * SQL connection string and command timeout mapped onto stored settings, and control of the
 * product Windows services. Each product enum value is mapped to a service name, a display name
 * and an installed check. Start and stop report success and failure through the audit wrapper and
 * rethrow on failure. A SQL reachability probe and a lookup of a service's log-on account through
 * CIM complete the set.
 */
using System;
using Microsoft.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.ServiceProcess;
using DBReporter.DataAdapters;
using Microsoft.Management.Infrastructure;
using Microsoft.Management.Infrastructure.Options;
using Utilities;
using SelvoVio;
using SelvoVio.Net;
using MelneRio.SettingsTool.Controls;

namespace MelneRio.SettingsTool;

public static partial class CommonSettings
{
    /// <summary>
    /// Upper bound that StopService waits for the Stopped state. When it is exceeded, WaitForStatus
    /// throws, and the stop is then audited as a failure.
    /// </summary>
    private static readonly TimeSpan ServiceStopTimeout = TimeSpan.FromMinutes(3);

    public const string REPORTER_ENTERPRISE = "Reporter Enterprise";
    private const string RE_SQL_UPDATE_SCRIPT_FILENAME = @"CylenoReporterDBUpdate";
    private const string RE_SQL_EXECUTED_SCRIPTS_PATH = @"Cyleno\Reporter Enterprise\executed scripts\";

    public const int SqlCommandTimeoutMaxValue = 86400; // 86400 seconds = 1 d
    public const int SqlCommandTimeoutDefault = 18000; // 18000 seconds = 5 h

    [SuppressMessage("Info Code Smell", "S2386:\"const\" fields should be used when possible", Justification = "Refers RE_SQL_UPDATE_SCRIPT_FILENAME const")]
    public static string ScriptName => RE_SQL_UPDATE_SCRIPT_FILENAME;

    [SuppressMessage("Info Code Smell", "S2386:\"const\" fields should be used when possible", Justification = "Refers REPORTER_ENTERPRISE const")]
    public static string ProductName => REPORTER_ENTERPRISE;

    [SuppressMessage("Info Code Smell", "S2386:\"const\" fields should be used when possible", Justification = "Refers RE_SQL_EXECUTED_SCRIPTS_PATH const")]
    public static string ExecutedScriptsDirectory => RE_SQL_EXECUTED_SCRIPTS_PATH;

    [SuppressMessage("Info Code Smell", "S2386:\"const\" fields should be used when possible", Justification = "Refers RE_SQL_EXECUTED_SCRIPTS_PATH const")]
    [SuppressMessage("Info Code Smell", "S1643:Strings should not be concatenated using '+' in a loop")]
    public static string ScriptsDirectory
    {
        get
        {
            // Built from the common application data folder, for example
            // C:\ProgramData\Cyleno\Reporter Enterprise\ with a trailing separator.
            return
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + Path.DirectorySeparatorChar + @"Cyleno" +
                Path.DirectorySeparatorChar + REPORTER_ENTERPRISE + Path.DirectorySeparatorChar;
        }
    }

    /// <summary>
    /// Pass-through to the reporter server settings; nothing is stored here.
    /// </summary>
    public static TimeSpan SqlCommandTimeout
    {
        get
        {
            return ReporterServerSettings.SqlCommandTimeout;
        }

        set
        {
            ReporterServerSettings.SqlCommandTimeout = value;
        }
    }

    /// <summary>
    /// The getter rebuilds the string from the individual stored database settings on every read.
    /// The setter does the reverse, parsing the string and splitting it back into those settings.
    /// </summary>
    public static string SqlConnectionString
    {
        get
        {
            return Utils.BuildConnectionString(
                Settings.CommonSettings.DatabaseSqlAuth,
                Settings.CommonSettings.DatabaseServer,
                Settings.CommonSettings.DatabaseName,
                Settings.CommonSettings.DatabaseLogin,
                Settings.CommonSettings.DatabasePassword,
                Settings.CommonSettings.SqlServerMultiSubnetFailover);
        }
        set
        {
            var builder = new SqlConnectionStringBuilder(value);
            Settings.CommonSettings.DatabaseServer = builder.DataSource;
            Settings.CommonSettings.DatabaseName = builder.InitialCatalog;
            // SQL authentication is stored as the inverse of Integrated Security. A string with
            // Integrated Security=true yields DatabaseSqlAuth false, and the login and password
            // are still copied even if they are empty.
            Settings.CommonSettings.DatabaseSqlAuth = !builder.IntegratedSecurity;
            Settings.CommonSettings.DatabaseLogin = builder.UserID;
            Settings.CommonSettings.DatabasePassword = builder.Password;
            Settings.CommonSettings.SqlServerMultiSubnetFailover = builder.MultiSubnetFailover;
        }
    }

    /// <summary>
    /// Only the monitor, reporter and caching servers map to a service here; ReporterWeb or any
    /// other value throws ArgumentOutOfRangeException. CanStopService catches that and returns
    /// false. StartService and StopService call this before their try block, so that throw is not
    /// audited.
    /// </summary>
    public static string GetServiceName(Product product)
    {
        return product switch
        {
            Product.MonitorServer => "CylenoDCS",
            Product.ReporterServer => "CylenoRSS",
            Product.CachingServer => CachingServiceSettings.ServiceName,
            _ => throw new ArgumentOutOfRangeException(nameof(product), product, "Invalid product."),
        };
    }

    public static string GetServiceDisplayName(Product product)
    {
        return product switch
        {
            Product.MonitorServer => "Cyleno ONE Monitoring Service",
            Product.ReporterServer => "Cyleno ONE Reporting Service",
            Product.CachingServer => CachingServiceSettings.ServiceDisplayName,
            _ => throw new ArgumentOutOfRangeException(nameof(product), product, "Invalid product."),
        };
    }

    /// <summary>
    /// Not guarded: if the service does not exist, reading Status throws.
    /// </summary>
    public static ServiceControllerStatus GetServiceStatus(Product product)
    {
        using (var serviceController = new ServiceController(GetServiceName(product)))
            return serviceController.Status;
    }

    /// <summary>
    /// Any failure, including an unmapped product or a missing service, is logged as info and
    /// reported as false.
    /// </summary>
    public static bool CanStopService(Product product)
    {
        try
        {
            using (var serviceController = new ServiceController(GetServiceName(product)))
                return serviceController.CanStop;
        }
        catch(Exception)
        {
            BaseLog.WriteInfo($"Cannot stop '{product}' service");
            return false;
        }
    }

    public static void StartService(Product product)
    {
        var serviceName = GetServiceName(product);

        try
        {
            using (var serviceController = new ServiceController(GetServiceName(product)))
            {
                // Only a Stopped service is started, so a paused or pending service keeps its
                // state. Start does not wait for Running. Dependents that are not Running are
                // started afterwards.
                if (serviceController.Status == ServiceControllerStatus.Stopped)
                    serviceController.Start();
                foreach (var dependentServiceController in serviceController.DependentServices)
                {
                    if (dependentServiceController.Status != ServiceControllerStatus.Running)
                        dependentServiceController.Start();
                }
                Audit.TryReportAdminAction($"Successfully started service {serviceName}", nameof(StartService));
            }             
        }
        catch (Exception ex)
        {
            Audit.TryReportAdminAction($"Failed to start service {serviceName}", nameof(StartService), ex);
            throw;
        }
    }

    [SuppressMessage("ReSharper", "EmptyGeneralCatchClause")]
    public static void StopService(Product product)
    {
        var serviceName = GetServiceName(product);
        try
        {
            using (var serviceController = new ServiceController(GetServiceName(product)))
            {
                // A service that cannot be stopped, such as one that is already stopped, returns
                // here without any audit record.
                if (!serviceController.CanStop)
                    return;

                // Passing true stops dependent services as well. The wait then blocks for up to
                // ServiceStopTimeout.
                serviceController.Stop(true);
                serviceController.WaitForStatus(ServiceControllerStatus.Stopped, ServiceStopTimeout);

                Audit.TryReportAdminAction($"Successfully stopped service {serviceName}", nameof(StopService));
            }
        }
        catch (Exception ex)
        {
            Audit.TryReportAdminAction($"Failed to stop service {serviceName}", nameof(StopService), ex);
            throw;
        }
    }

    [SuppressMessage("ReSharper", "EmptyGeneralCatchClause")]
    public static bool IsSqlServerAvailable()
    {
        bool result = false;
        try
        {
            // Reachability is judged only by whether building the wrapper from the current
            // connection string throws. The wrapper is disposed immediately, and any exception is
            // logged and yields false.
            using (var connection = new SqlConnectionExt(SqlConnectionString, 1, 0))
            {
            }
            result = true;
        }
        catch (Exception ex)
        {
            BaseLog.WriteError(ex);
        }

        BaseLog.WriteInfo("Connection to SQL Server is {0}",
            result ? "available" : "not available");

        return result;
    }

    public static bool IsInstalled(Product product)
    {
        return product switch
        {
            Product.ReporterWeb => ReporterWebSettings.IsInstalled(),
            Product.ReporterServer => ReporterServerSettings.IsInstalled(),
            Product.MonitorServer => MonitorServerSettings.IsInstalled(),
            Product.CachingServer => CachingServiceSettings.IsInstalled(),
            _ => throw new ArgumentOutOfRangeException(nameof(product), product, "Invalid product"),
        };
    }

    /// <summary>
    /// Maps only ReporterWeb, MonitorServer and CachingServer to a service name; any other value
    /// throws. It then reads that service's startname over a local CIM session using DCOM with
    /// impersonation, packet integrity and packet privacy. The first matching instance is used, and
    /// null is returned when no service matches.
    /// </summary>
    public static string GetServiceAccount(Product product)
    {
        var serviceName = product switch
        {
            Product.ReporterWeb => "CylenoRSS",
            Product.MonitorServer => "CylenoDCS",
            Product.CachingServer => "CylenoCHS",
            _ => throw new ArgumentOutOfRangeException(nameof(product), product, "Invalid product"),
        };

        var sessionOptions = new DComSessionOptions
        {
            Impersonation = ImpersonationType.Impersonate,
            PacketIntegrity = true,
            PacketPrivacy = true,
        };
        using (var session = CimSession.Create("localhost", sessionOptions))
        {
            var startname = session
                .QueryInstances(@"root\cimv2", "WQL", $"select startname from Win32_Service where name = '{serviceName}'")
                .FirstOrDefault()?.CimInstanceProperties["startname"].Value.ToString();
            return startname;
        }
    }
}
