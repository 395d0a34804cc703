/*
 * Holds the optional settings for a retriever run and converts them to and from "-Name:value"
 * command-line switches. GetProgramPath locates the program beside this assembly. GetArgumentStr
 * writes only the settings that are set, and Parse reads the same form back, ignoring values that
 * fail to convert.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using SelvoVio;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Retriever
{
	public class RetrieverConfiguration
	{
	  public enum ModeEnum
	  {
		  EvteTo,
		  HyperV,
		  VCloud,
		  Backup,
		  Aggregate
	  }

    public ModeEnum? Mode { get; set; }
    public LicenseType? License { get; set; }
    public int? TaskId { get; set; }
    public int? SessionId { get; set; }
    public string LogName { get; set; } = "Cyleno.Retriever";
    public bool UpdateTaskProgress { get; set; } = true;
    public int? WebApiPort { get; set; }
    public string SecretKey { get;set; }

    public string GetProgramPath()
    {
      return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty, ReporterSettings.RetrieverPath);
    }

    /// <summary>
    /// Example: Mode HyperV and TaskId 7, with other defaults, give -Mode:HyperV -TaskId:7
    /// -LogName:"Cyleno.Retriever".
    /// </summary>
    public string GetArgumentStr()
    {
      StringBuilder sb = new StringBuilder();

      if(Mode.HasValue)
      {
        sb.Append($" -{nameof(Mode)}:{Mode}");
      }

      if(License.HasValue)
      {
        sb.Append($" -{nameof(License)}:{License}");
      }

      if(TaskId.HasValue)
      {
        sb.Append($" -{nameof(TaskId)}:{TaskId}");
      }

      if(SessionId.HasValue)
      {
        sb.Append($" -{nameof(SessionId)}:{SessionId}");
      }

      // Written only when false, as -UpdateTaskProgress:False, because Parse starts from true.
      if(!UpdateTaskProgress)
      {
        sb.Append($" -{nameof(UpdateTaskProgress)}:{UpdateTaskProgress}");
      }

      if(!string.IsNullOrWhiteSpace(LogName))
      {
        sb.Append($" -{nameof(LogName)}:\"{LogName}\"");
      }

      if(WebApiPort.HasValue)
      {
        sb.Append($" -{nameof(WebApiPort)}:{WebApiPort}");
      }

      if(!string.IsNullOrWhiteSpace(SecretKey))
      {
        // Unlike LogName, the secret key is written without quotes.
        sb.Append($" -{nameof(SecretKey)}:{SecretKey}");
      }

	    return sb.ToString().TrimStart();
    }

    public static RetrieverConfiguration Parse(string[] args)
    {
      var ret = new RetrieverConfiguration();

      foreach (string argument in args)
      {
        if ((argument[0] == '/') || (argument[0] == '\\') || (argument[0] == '-'))
        {
          string arg = argument.Substring(1);

          // Enum names match case-insensitively here, and an unknown name sets the property to
          // null instead of throwing.
          TryParseArg(arg, nameof(ret.Mode) + ":", val => ret.Mode = Enum.TryParse(val,true,out ModeEnum mode)? mode : (ModeEnum?) null);
          TryParseArg(arg, nameof(ret.License) + ":", val => ret.License = Enum.TryParse(val,true,out LicenseType license)? license : (LicenseType?) null);
          // A non-numeric value throws inside TryParseArg, which swallows the exception and leaves
          // the property as it was.
          TryParseArg(arg, nameof(ret.TaskId) + ":", val => ret.TaskId = int.Parse(val.Trim('\'', '"')));
          TryParseArg(arg, nameof(ret.SessionId) + ":", val => ret.SessionId = int.Parse(val.Trim('\'', '"')));
          TryParseArg(arg, nameof(ret.LogName) + ":", val => ret.LogName = val.Trim('\'', '"'));
          // bool.Parse accepts True or False in any case, which matches what GetArgumentStr
          // writes.
          TryParseArg(arg, nameof(ret.UpdateTaskProgress) + ":", val => ret.UpdateTaskProgress = bool.Parse(val.Trim('\'', '"')));
          TryParseArg(arg, nameof(ret.WebApiPort) + ":", val => ret.WebApiPort = int.Parse(val.Trim('\'','"')));
          TryParseArg(arg, nameof(ret.SecretKey) + ":", val => ret.SecretKey = val.Trim('\'','"'));
        }
      }

      return ret;
    }

    /// <summary>
    /// Matches the option name and colon as a case-insensitive prefix; returns false when there is
    /// no match or when onFound throws.
    /// </summary>
    private static bool TryParseArg(string input, string target, Action<string> onFound)
    {
      if(!input.StartsWith(target, StringComparison.InvariantCultureIgnoreCase))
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
