/*
 * Gathers PSError entries for a batch of PowerShell work and writes them to the error log as one
 * combined string. Entries are added directly, or built from an exception or from error objects;
 * Clear empties the list so the helper can be used again.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Text;
using Utilities;

namespace VISoap.PSHelper
{
  public class PSErrorsHelper
  {
    /// <summary>
    /// Entries keep the order in which they were added, and that order is used when the log string
    /// is built.
    /// </summary>
    private List<PSError> m_PSErrors = new List<PSError>();

    public void AddPSError(PSError psErr)
    {
      if (psErr == null)
        throw new System.ArgumentNullException("AddPSError psErr");
      m_PSErrors.Add(psErr);
    }

    public void AddPSErrors(IEnumerable<PSError> psErrs)
    {
      if (psErrs == null)
        throw new System.ArgumentNullException("AddPSErrors psErrs");
      // A null item inside the sequence is not rejected here, unlike the single-entry overload.
      m_PSErrors.AddRange(psErrs);
    }

    public void AddPSError(System.Exception exc, string action, string script)
    {
      var psErr = new PSError(exc, action);
      psErr.Script = script;
      AddPSError(psErr);
    }

    public void AddPSError(Collection<PSObject> errors, string action, string script)
    {
      var psErr = new PSError(errors, action, script);
      AddPSError(psErr);
    }

    public void DoLog()
    {
      // With no entries this still writes an empty string to the error log.
      BaseLog.WriteError(GetLogStr());
    }

    /// <summary>
    /// Each entry's log string is followed by a comma line, and the whole list is wrapped in
    /// "{PSErrors: [" and "]}".
    /// </summary>
    public string GetLogStr()
    {
      if (m_PSErrors.Count < 1)
        return string.Empty;

      StringBuilder str = new StringBuilder("{");
      str.AppendLine("PSErrors: [");
      foreach (var psErr in m_PSErrors)
      {
        str.Append(psErr.GetLogStr());
        str.AppendLine(",");
      }
      str.AppendLine("]}");
      return str.ToString();
    }

    public void Clear()
    {
      m_PSErrors.Clear();
    }
  }
}
