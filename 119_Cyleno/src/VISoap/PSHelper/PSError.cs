/*
 * Holds what is known about one failed PowerShell action: an action label, script text, error
 * objects or an exception, and free lines of data. It renders them as a brace-delimited log
 * string. Each constructor writes "Action: " plus the action as a data line when the action is
 * non-empty.
 */
using System;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Text;
using Cyleno.Visoap;

namespace VISoap.PSHelper
{
  public class PSError : ITagsError
  {
    public PSError(string action)
    {
      SetAction(action);
    }

    public PSError(Collection<PSObject> errors, string action, string script)
    {
      ErrorObjects = errors;
      SetAction(action);
      Script = script;
    }

    private void SetAction(string action)
    {
      if (!string.IsNullOrEmpty(action))
      {
        AddMessage("Action: " + action);
      }
    }

    public PSError(Exception exc, string action)
    {
      Exception = exc;
      SetAction(action);
    }

    public string Script { get; set; }

    public Collection<PSObject> ErrorObjects { get; set; }

    private StringBuilder m_Data = new StringBuilder();

    public string Data
    {
      get
      {
        return m_Data.ToString();
      }
    }

    public Exception Exception { get; set; }

    /// <summary>
    /// Writes one line per property as "name; type; value;", e.g. "Id; System.Int32; 5;", then a
    /// line with the object's own text.
    /// </summary>
    public void AddPSObjectInfo(PSObject psObj)
    {
      foreach (var prop in psObj.Properties)
      {
        var str = string.Format("{0}; {1}; {2};", prop.Name, prop.TypeNameOfValue, prop.Value);
        m_Data.AppendLine(str);
      }

      m_Data.AppendLine(psObj.ToString());
    }

    public void AddMessage(string msg)
    {
      m_Data.AppendLine(msg);
    }

    /// <summary>
    /// Each part is written only when present: the data text, each error object in braces, then the
    /// exception message; Script is not written.
    /// </summary>
    public string GetLogStr()
    {
      StringBuilder res = new StringBuilder("{");
      if (!string.IsNullOrEmpty(Data))
        res.AppendLine("\"Data\": \"" + Data + "\",");
      if (ErrorObjects != null && ErrorObjects.Count > 0)
      {
        res.AppendLine("ErrorObjects: [");
        foreach (var psErr in ErrorObjects)
        {
          res.AppendLine("{" + psErr.ToString() + "},");
        }
        res.AppendLine("]}");
      }
      if (Exception != null)
        res.AppendLine("\"ExceptionMessage\": \"" + Exception.Message + "\",");
      return res.ToString();
    }


  }

  /// <summary>
  /// Passes only the message on to the base exception.
  /// </summary>
  public class PSScriptException : TagsWarningException
  {
    public PSScriptException(string message)
      : base(message)
    { }
  }

}
