/*
 * Holds the settings for one capture run and converts them to and from a command line of
 * "-Name:value" switches. GetArgumentStr writes the switches that CaptureManager passes to the
 * capturer process. Parse reads the same form back into a new instance, and Validate then checks
 * the two required values. Option names match case-insensitively, and a value that fails to
 * convert is dropped, leaving the property at its default.
 */
using System;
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

    /*
     * internal only parameters that are set during the deserialization
     */
    public bool ShowImage { get; private set; }

    /// <summary>
    /// These defaults apply when Parse sees no matching switch or when the value does not convert.
    /// </summary>
    public int Height { get; set; } = 1000;
    public int Width { get; set; } = 800;
    public int TimeoutSec { get; set; }

    public CaptureConfigurationType Type { get; set; } = CaptureConfigurationType.Dashboard;

    public CaptureFormat Format { get; set; } = CaptureFormat.Png;

    public string GetArgumentStr()
    {
      StringBuilder sb = new StringBuilder();

      sb.Append($" -{nameof(Url)}:\"{Url}\"");

      // Height is left out when it is zero or negative, so the reader keeps its own default; Width
      // and TimeoutSec are always written.
      if (Height > 0)
      {
        sb.Append($" -{nameof(Height)}:{Height}");
      }

      sb.Append($" -{nameof(Width)}:{Width}");
      sb.Append($" -{nameof(Output)}:\"{Output}\"");

      if (WaitDashboardReady)
      {
        sb.Append(" -WaitDashboardReady");
      }

      if (WaitChartReady)
      {
        sb.Append(" -WaitChartReady");
      }

      if (ShowImage)
      {
        sb.Append(" -ShowImage");
      }

      if (NoProxy)
      {
        sb.Append(" -NoProxy");
      }

      sb.Append($" -{nameof(TimeoutSec)}:{TimeoutSec}");

      if (!string.IsNullOrWhiteSpace(Secret))
      {
        sb.Append($" -{nameof(Secret)}:\"{Secret}\"");
      }

      sb.Append($" -{nameof(Type)}:\"{Type}\"");
      sb.Append($" -{nameof(Format)}:\"{Format}\"");

      // Each switch begins with a space, so trimming removes only the leading one.
      return sb.ToString().TrimStart();
    }

    public bool Validate(out string errorMsg)
    {
      var errMsg = new StringBuilder();

      if (string.IsNullOrEmpty(Url))
      {
        errMsg.AppendLine("Parameter \"URL\" is missing or invalid");
      }

      if (string.IsNullOrEmpty(Output))
      {
        errMsg.AppendLine("Parameter \"Output\" is missing or invalid");
      }

      // Both missing values are reported at once, one per line; an empty message means the
      // configuration is usable.
      errorMsg = errMsg.Length > 0 ? errMsg.ToString() : string.Empty;

      return errMsg.Length == 0;
    }

    public static CaptureConfiguration Parse(string[] args)
    {
      var ret = new CaptureConfiguration();

      foreach (string arg in args)
      {
        // Arguments not starting with '/', '\' or '-' are ignored.
        if ((arg[0] == '/') || (arg[0] == '\\') || (arg[0] == '-'))
        {
          string normalizedArg = arg.Substring(1);

          // Every known option is tried against each argument, and value prefixes include the
          // colon so that "-Url:x" matches no other name.
          TryParseArg(normalizedArg, nameof(ret.Url) + ":", val => ret.Url = val.Trim('\'', '"'));
          TryParseArg(normalizedArg, nameof(ret.Output) + ":", val => ret.Output = val.Trim('\'', '"'));
          TryParseArg(normalizedArg, nameof(ret.Width) + ":", val => ret.Width = int.Parse(val.Trim('\'', '"')));
          TryParseArg(normalizedArg, nameof(ret.Height) + ":", val => ret.Height = int.Parse(val.Trim('\'', '"')));
          TryParseArg(normalizedArg, nameof(ret.TimeoutSec) + ":", val => ret.TimeoutSec = int.Parse(val.Trim('\'', '"')));
          // Flag switches have no colon, so any argument that starts with the name sets the flag,
          // with or without text after it.
          TryParseArg(normalizedArg, nameof(ret.WaitDashboardReady), val => ret.WaitDashboardReady = true);
          TryParseArg(normalizedArg, nameof(ret.WaitChartReady), val => ret.WaitChartReady = true);
          TryParseArg(normalizedArg, nameof(ret.NoProxy), val => ret.NoProxy = true);
          TryParseArg(normalizedArg, nameof(ret.ShowImage), val => ret.ShowImage = true);
          TryParseArg(normalizedArg, nameof(ret.Secret) + ":", val => ret.Secret = val.Trim('\'', '"'));

          // This Enum.Parse overload is case-sensitive; an unknown name throws inside TryParseArg,
          // and the default stays.
          TryParseArg(normalizedArg, nameof(ret.Type) + ":", val => ret.Type = (CaptureConfigurationType)Enum.Parse(typeof(CaptureConfigurationType), val.Trim('\'', '"')));
          TryParseArg(normalizedArg, nameof(ret.Format) + ":", val => ret.Format = (CaptureFormat)Enum.Parse(typeof(CaptureFormat), val.Trim('\'', '"')));
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns false when the prefix does not match or when onFound throws; the exception is
    /// swallowed, so "-Width:abc" leaves Width at 800.
    /// </summary>
    private static bool TryParseArg(string input, string target, Action<string> onFound)
    {
      if (!input.StartsWith(target, StringComparison.InvariantCultureIgnoreCase))
      {
        return false;
      }

      string val = input.Substring(target.Length);

      try
      {
        onFound?.Invoke(val);

        return true;
      }
      catch
      {
      }

      return false;
    }
  }
}
