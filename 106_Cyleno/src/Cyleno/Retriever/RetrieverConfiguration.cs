/*
 * Holds the options for launching the retriever helper and converts them in both directions:
 * GetArgumentStr turns the set properties into a "-Name:value" command line, and Parse reads such
 * switches back into a new instance. Parse offers each switch to TryParseArg once per known
 * prefix. On a match, a setter trims quotes from the value and converts it, and a failed
 * conversion leaves the property as it was. GetProgramPath joins the executing assembly's folder
 * with the configured retriever path.
 */
using System.Reflection;
using SelvoVio;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Retriever
{
    public class RetrieverConfiguration
    {
        /// <summary>
        /// GetArgumentStr always writes a non-blank LogName in quotes, so the default value appears
        /// on every command line unless LogName is set blank.
        /// </summary>
        public string LogName { get; set; } = "Cyleno.Retriever";

        /// <summary>
        /// GetArgumentStr writes this only when it is false; Parse starts from true, so leaving the
        /// switch out means true.
        /// </summary>
        public bool UpdateTaskProgress { get; set; } = true;

        public ModeEnum? Mode { get; set; }

        public LicenseType? License { get; set; }
        
        public int? TaskId { get; set; }
        
        public int? SessionId { get; set; }

        public int? WebApiPort { get; set; }

        public string SecretKey { get; set; }

        /// <summary>
        /// Path.Combine returns its second argument alone when that argument is rooted, so an
        /// absolute retriever path ignores the assembly folder.
        /// </summary>
        public string GetProgramPath()
        {
            var retriever = ReporterSettings.RetrieverPath;
            var location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty; // allow trailing path in .Combine so slash may exist
            return Path.Combine(location, retriever);
        }

        /// <summary>
        /// Builds the helper's command line, emitting only set values. Example: Mode EvteTo, TaskId
        /// 5, default LogName gives "-Mode:EvteTo -TaskId:5 -LogName:\"Cyleno.Retriever\"".
        /// </summary>
        public string GetArgumentStr()
        {
            var sb = new System.Text.StringBuilder();
            if (this.Mode != null)
                sb.Append($" -{nameof(this.Mode)}:{this.Mode}");
            if (this.License != null)
                sb.Append($" -{nameof(this.License)}:{this.License}");                
            if (this.TaskId != null)
                sb.Append($" -{nameof(this.TaskId)}:{this.TaskId}");
            if (this.SessionId != null)
                sb.Append($" -{nameof(this.SessionId)}:{this.SessionId}");
            if (this.UpdateTaskProgress != true)
                sb.Append($" -{nameof(this.UpdateTaskProgress)}:{this.UpdateTaskProgress}");
            if (!string.IsNullOrWhiteSpace(this.LogName))
                sb.Append($" -{nameof(this.LogName)}:\"{this.LogName}\"");
            if (this.WebApiPort != null)
                sb.Append($" -{nameof(this.WebApiPort)}:{this.WebApiPort}");
            // SecretKey is written without quotes; Parse strips surrounding quotes if they are
            // present.
            if (!string.IsNullOrWhiteSpace(this.SecretKey))
                sb.Append(" -SecretKey:" + this.SecretKey);
            // Every switch starts with a space, so trimming drops only the leading one; with
            // nothing set and LogName blank the result is "".
            return sb.ToString().TrimStart();
        }

        public static RetrieverConfiguration Parse(string[] args)
        {
            var ret = new RetrieverConfiguration();
            const string MODE = "Mode:";
            const string LICENSE = "License:";
            const string TASK_ID = "TaskId:";
            const string SESSION_ID = "SessionId:";
            const string USE_LOG = "LogName:";
            const string UPDATE_TASK_PROGRESS = "UpdateTaskProgress:";
            const string WEB_API_PORT = "WebApiPort:";
            const string SECRET_KEY = "SecretKey:";

            // Switches may begin with '/', '\' or '-', and any other argument is skipped. A
            // repeated switch overwrites the earlier value.
            foreach (string arg in args)
            {
                if (arg[0] != '/' && arg[0] != '\\' && arg[0] != '-')
                    continue;                
                var s = arg.Substring(1);
                // An unrecognised mode name sets Mode to null instead of keeping an earlier value.
                // Enum.TryParse also accepts numbers, so "-Mode:2" gives VCloud.
                TryParseArg(s, MODE, (val) => { ret.Mode = Enum.TryParse<ModeEnum>(val, true, out var x) ? (ModeEnum?)x : null; });
                TryParseArg(s, LICENSE, (val) => { ret.License = Enum.TryParse<LicenseType>(val, true, out var x) ? (LicenseType?)x : null; });
                // Example: "-taskid:'7'" becomes "taskid:'7'", matches ignoring case, leaves "'7'"
                // and trims to 7. For "-TaskId:x", int.Parse throws, TryParseArg swallows the
                // exception, and TaskId keeps its previous value.
                TryParseArg(s, TASK_ID, (val) => ret.TaskId = int.Parse(val.Trim('\'', '\"')));
                TryParseArg(s, SESSION_ID, (val) => ret.SessionId = int.Parse(val.Trim('\'', '\"')));
                TryParseArg(s, USE_LOG, (val) => ret.LogName = val.Trim('\'', '\"'));
                TryParseArg(s, UPDATE_TASK_PROGRESS, (val) => ret.UpdateTaskProgress = bool.Parse(val.Trim('\'', '\"')));                
                TryParseArg(s, WEB_API_PORT, (val) => ret.WebApiPort = int.Parse(val.Trim('\'', '\"')));
                TryParseArg(s, SECRET_KEY, (val) => ret.SecretKey = val.Trim('\'', '\"'));
            }
            return ret;
        }

        /// <summary>
        /// Returns true only when input starts with target (ignoring case) and the callback ran
        /// without throwing; the value passed on is everything after the prefix. None of the
        /// prefixes Parse uses is a prefix of another, so each switch matches at most one call.
        /// </summary>
        private static bool TryParseArg(string input, string target, Action<string> onFound)
        {
            if (!input.StartsWith(target, StringComparison.InvariantCultureIgnoreCase))
                return false;
            var v = input.Substring(target.Length);
            try
            {
                onFound?.Invoke(v);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// GetArgumentStr writes these names with ToString, and Parse reads them back ignoring
        /// case.
        /// </summary>
        public enum ModeEnum
        {
            EvteTo = 0,
            HyperV = 1,
            VCloud = 2,
            Backup = 3,
            Aggregate = 4,
        }
    }
}
