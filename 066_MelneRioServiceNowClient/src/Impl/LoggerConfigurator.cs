/*
 * Sets up file logging once per process and renders an options object as name and value lines with
 * secret values masked. The public SetupLog configures the main client log, adds an SQL query log
 * when detailed logging is on, binds the client assembly to the main log and marks itself done.
 * FillConfigValues reads each public property through reflection and formats the text that
 * ConvertValue returns for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Reflection;
using NetSec;
using Newtonsoft.Json;
using Serilog;
using Serilog.Events;
using SelvoVio;
using Cyleno.ServiceNow.Client;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace MelneRio.ServiceNow.Client.Impl
{
    internal static class LoggerConfigurator
    {
        private static readonly object Lock = new();
        private static bool _loggerInitialized;

        public static void SetupLog(string? directory = null)
        {
            lock (Lock)
            {
                // The flag is read and set inside the lock, so concurrent first calls configure
                // the logs only once.
                if(_loggerInitialized)
                    return;
                
                SetupLog("Cyleno.ServiceNow.Client", "Cyleno.ServiceNow.Client", directory ?? Constants.LogsDirectory);
                    
                if(CommonSettings.DetailedLogging)
                    SetupLog("Cyleno.ServiceNow.Client.SqlQuery", "Cyleno.ServiceNow.Client.SqlQuery", directory ?? Constants.LogsDirectory);

                LogProvider.BindAssemblyToLog(typeof(Client).Assembly, "Cyleno.ServiceNow.Client");
                _loggerInitialized = true;
            }
        }

        private static void SetupLog(string logId, string logName, string directory)
        {
            if (string.IsNullOrEmpty(logName))
                throw new ArgumentNullException(nameof(logName));

            var logLevel = LogEventLevel.Information;
            // Files roll at 10 MB, or 100 MB with detailed logging, keeping up to 10 files.
            long sizeLimit = 1024 * 1024 * 10;
            
            if (CommonSettings.DetailedLogging)
            {
                logLevel = LogEventLevel.Verbose;
                sizeLimit = 1024 * 1024 * 100;
            }
            
            // '#' is added to the platform's invalid file name characters, so a name like "a#b"
            // becomes "a_b".
            var invalidFileNameChars = Path.GetInvalidFileNameChars().Concat("#").ToArray();
            logName = new string(logName.Select(c=>invalidFileNameChars.Contains(c) ? '_' : c).ToArray());
            LogProvider.SetConfig(logId, c => c
                .MinimumLevel.Is(logLevel)
                .WriteTo.RollingFile(Path.Combine(directory, $"{logName}.log"),
                    fileSizeLimitBytes: sizeLimit, fileslimit: 10));
        }

        public static StartInfo FillConfigValues(StartInfo info, object options)
        {
            var props = options.GetType().GetProperties().Select(p =>
                (p.Name, Type: p.PropertyType, TypeStr: p.PropertyType.GetFormattedName(), Value: ConvertValue(p, options)));
            // A value is quoted and padded to 15 characters, then padded to 40 before the
            // bracketed type name; a null value shows as "".
            string MakeValueStr(string val)=> $"\"{val}\"".PadRight(15);

            var propsText = props.Select(p=>(p.Name,$"{MakeValueStr(p.Value)}".PadRight(40)+ $"  [{p.TypeStr}]"));
            info.AddRange(propsText);
            return info;
        }

        /// <summary>
        /// Credentials show the login with the password masked through IfNotEmpty, delegates show
        /// as {...}, incident field lists as JSON, and strings whose property name matches
        /// "password" through ContainsInv are masked too. Anything else uses ToString, and a null
        /// value gives null.
        /// </summary>
        internal static string? ConvertValue(PropertyInfo property, object target)
        {
            var value = property.GetValue(target);

            switch (value)
            {
                case SNowBasicCredentials credentials:
                    return $"Login:{credentials.Login} Password:"+
                           (credentials.Password.GetString().IfNotEmpty(_=>"***") ?? "");
                case RemoteCertificateValidationCallback:
                case GetStoredCredentialDelegate:
                    return "{...}";
                case IEnumerable<TordeToIncidentFieldValue> incidentFields:
                    return incidentFields.ToJsonSafe(Formatting.None);
                case string str:
                    if (property.Name.ContainsInv("password"))
                        return str.IfNotEmpty(_ => "***") ?? "";
                    break;
            }
            
            return value?.ToString();
        }
    }
}
