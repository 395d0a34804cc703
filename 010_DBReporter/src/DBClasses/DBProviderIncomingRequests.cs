/*
 * Decides from registry settings whether the monitor schema applies, and only then fetches the
 * objects to set attributes on. GetObjectsToSetAttributes calls GetIsMon, opens a new connection
 * and runs MonGetObjectsToSetAttributes with the container's ID and the Hyper-V flag. It builds
 * one ObjectToApprove from each row. Initialize must supply the connection string first.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using DBReporter.DataAdapters;
using DBReporter.DataObjects.BusinessView;
using Cyleno.StructuredLogging;
using Serilog;

namespace DBReporter.DBClasses {
  public class DBProviderIncomingRequests
  {
    private static readonly ILogger _logger = LogProvider.GetLogger();
    private String _connectionString;
    public void Initialize(String connectionString)
    {
      _connectionString = connectionString;
    }

  /// <summary>
  /// Checker for monitor based connection
  /// </summary>
  /// <returns></returns>
    private Boolean GetIsMon()
    {
      // Starts as true, so if the registry read throws, the exception is logged at Info level and
      // the monitor schema is still chosen.
      Boolean isMon = true;
      try
      {
        // If the value name is absent, the default argument gives 1; if the key is absent,
        // GetValue returns null and ?? gives 1. A stored 0 gives false and a stored 1 gives true.
        object ev = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Cyleno\Cyleno ONE Monitor\Service", "UseBvMonitorSchema", 1) ?? 1;
        isMon = (1 == Convert.ToInt32(ev));
      }
      catch (Exception ex)
      {
        _logger.Info("{exception}", ex);
      }

      // This reporter setting overrides the registry: even when the stored value is 1,
      // UseReporterBV being set makes the result false.
      if (Utilities.ReporterRegistrySettings.UseReporterBV)
        isMon = false;

      return isMon;
    }

    /// <summary>
    /// Get a list of objects to set attributes for
    /// </summary>
    /// <param name="container"></param>
    /// <returns></returns>
    public List<ObjectToApprove> GetObjectsToSetAttributes(global::DBCommon.ITaskContainer container, bool isHyperV)
        {

      bool IsMon = GetIsMon();
      _logger.Info("New BV is " + IsMon, Array.Empty<object>());

      List<ObjectToApprove> result = new List<ObjectToApprove>();
      try
      {
        using (SqlConnection conn = new SqlConnection(_connectionString))
        {
          conn.Open();
          if (IsMon)
          {
            using (BusinessView.MonGetObjectsToSetAttributes stored = new BusinessView.MonGetObjectsToSetAttributes(conn))
            {
              stored.container = container.ID;
              stored.IsHyperV = isHyperV;

              SqlDataReader reader = stored.ExecuteReader();
              if (reader.HasRows)
              {
                while (reader.Read())
                {
                  result.Add(ObjectToApprove.CreateFromReader(reader));
                }
              }
              reader.Close();
            }
          }
          else
          {
            // When the monitor schema is not chosen, the method throws instead of returning a
            // list.
            throw new NotSupportedException();
          }
        }
      }
      catch (SqlException ex)
      {
        throw ex;
      }
      catch (System.Data.SqlTypes.SqlNullValueException ex2)
      {
        throw ex2;
      }

      return result;
    }
  }
}
