/*
 * Holds the settings for one capture run and converts them to and from command-line text.
 * GetArgumentStr writes each setting as a -Name:value token, and Parse reads such tokens back into
 * a new instance, with defaults for anything absent or unparsable. Validate only checks that Url
 * and Output are non-empty.
 */
using System;
using System.Linq;
using System.Text;

namespace Cyleno.Capture
{
    internal class CaptureConfiguration
    {
        public string Url { get; set; }
        public string Output { get; set; }
        public bool WaitDashboardReady { get; set; }
        public bool WaitChartReady { get; set; }
        public bool NoProxy { get; set; }
        public string Secret { get; set; }
        /// <summary>
        /// The setter is private, so only Parse can turn this on.
        /// </summary>
        public bool ShowImage { get; private set; }
        public int TimeoutSec { get; set; }
        public int Height { get; set; } = 1000;
        public int Width { get; set; } = 800;
        public CaptureConfigurationType Type { get; set; } = CaptureConfigurationType.Dashboard;
        public CaptureFormat Format { get; set; } = CaptureFormat.Png;

        public string GetArgumentStr()
        {
            var sb = new StringBuilder();

            sb.Append($" -Url:\"{Url}\"");
            // Height is written only when positive, so parsing the string back keeps the default
            // 1000 for zero or negative heights; Width is always written.
            if(Height > 0)
            {
                sb.Append($" -{nameof(Height)}:{Height}");
            }
            sb.Append($" -{nameof(Width)}:{Width}");
            sb.Append($" -Output:\"{Output}\"");
            if(WaitDashboardReady)
            {
                sb.Append(" -WaitDashboardReady");
            }

            if(WaitChartReady)
            {
                sb.Append(" -WaitChartReady");
            }

            if(ShowImage)
            {
                sb.Append(" -ShowImage");
            }

            if(NoProxy)
            {
                sb.Append(" -NoProxy");
            }

            sb.Append($" -{nameof(TimeoutSec)}:{TimeoutSec}");
            if(!string.IsNullOrWhiteSpace(Secret))
            {
                sb.Append($" -Secret:\"{Secret}\"");
            }
            sb.Append($" -{nameof(Type)}:\"{Type}\"");
            sb.Append($" -{nameof(Format)}:\"{Format}\"");
            return sb.ToString().TrimStart();
        }

        /// <summary>
        /// Adds one line per missing value; errorMsg is the empty string and the result true only
        /// when both Url and Output are set.
        /// </summary>
        public bool Validate(out string errorMsg)
        {
            var errorList = new StringBuilder();
            if(string.IsNullOrEmpty(Url))
            {
                errorList.AppendLine($"Parameter \"URL\" is missing or invalid");
            }

            if(string.IsNullOrEmpty(Output))
            {
                errorList.AppendLine($"Parameter \"Output\" is missing or invalid");
            }

            errorMsg = errorList.Length > 0 ? errorList.ToString() : string.Empty;
            return errorList.Length == 0;
        }

        public static CaptureConfiguration Parse(string[] args)
        {
            var ret = new CaptureConfiguration();

            // This function will be called once from a command line and values also will be parsed there.
            // So no values of args expected to be localization specific.

            foreach(string arg in args)
            {
                // Arguments not starting with '/', '\' or '-' are ignored; the leading character
                // is removed before matching.
                if('/' == arg[0] || '\\' == arg[0] || '-' == arg[0])
                {
                    string param = arg.Substring(1);

                    // Every parameter is tested against every prefix with a case-insensitive
                    // StartsWith, so -url:x also sets Url; when a name repeats, the later argument
                    // wins.
                    TryParseArg(param, $"{nameof(Url)}:", val => ret.Url = val.Trim('\'', '"'));
                    TryParseArg(param, $"{nameof(Output)}:", val => ret.Output = val.Trim('\'', '"'));
                    // A non-numeric value makes int.Parse throw, which TryParseArg swallows,
                    // leaving the default.
                    TryParseArg(param, $"{nameof(Width)}:", val => ret.Width = int.Parse(val.Trim('\'', '"')));
                    TryParseArg(param, $"{nameof(Height)}:", val => ret.Height = int.Parse(val.Trim('\'', '"')));
                    TryParseArg(param, $"{nameof(TimeoutSec)}:", val => ret.TimeoutSec = int.Parse(val.Trim('\'', '"')));
                    // Flags match the bare name without a colon, so -NoProxy:false still sets
                    // NoProxy to true.
                    TryParseArg(param, $"{nameof(WaitDashboardReady)}", val => ret.WaitDashboardReady = true);
                    TryParseArg(param, $"{nameof(WaitChartReady)}", val => ret.WaitChartReady = true);
                    TryParseArg(param, $"{nameof(NoProxy)}", val => ret.NoProxy = true);
                    TryParseArg(param, $"{nameof(ShowImage)}", val => ret.ShowImage = true);
                    TryParseArg(param, $"Secret:", val => ret.Secret = val.Trim('\'', '"'));
                    // Enum.Parse here is case-sensitive on the value; an unknown name throws and
                    // is swallowed, so Type keeps Dashboard.
                    TryParseArg(param, $"{nameof(Type)}:",
                        val =>
                            ret.Type =
                                (CaptureConfigurationType)Enum.Parse(typeof(CaptureConfigurationType),
                                    val.Trim('\'', '"')));
                    TryParseArg(param, $"{nameof(Format)}:",
                        val =>
                            ret.Format =
                                (CaptureFormat)Enum.Parse(typeof(CaptureFormat), val.Trim('\'', '"')));
                }
            }

            return ret;
        }

        /// <summary>
        /// Passes the text after the prefix, quotes included, to onFound; returns false on no match
        /// or when the callback throws.
        /// </summary>
        private static bool TryParseArg(string input, string target, Action<string> onFound)
        {
            if(!input.StartsWith(target, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            var valStr = input.Substring(target.Length);
            try
            {
                onFound?.Invoke(valStr);
                return true;
            }
            catch
            {
                // ignored
            }

            return false;
        }
    }
}
