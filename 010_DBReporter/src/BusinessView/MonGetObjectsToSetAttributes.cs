using System;
using System.Data;
using Microsoft.Data.SqlClient;
using Utilities;
using DBReporter.DataAdapters;

namespace DBReporter.BusinessView
{
  /// <summary>
  /// MonitorBVSQL is internal, and only its empty constructor is shown.
  /// </summary>
  class MonitorBVSQL
  {
    public MonitorBVSQL() { }
  }

  /// <summary>
  /// Class logic for the bv_monitor.GetObjectsToSetAttributes.
  /// </summary>
  public sealed class MonGetObjectsToSetAttributes : PRBase
  {
    /// <summary>
    /// GetObjectsToSetAttributes class constructor.
    /// </summary>
    public MonGetObjectsToSetAttributes()
        : base("bv_monitor.GetObjectsToSetAttributes")
    {

      // The parameter is the lowercase @container, matching the lowercase property name below.
      AddParameter("@container", System.Data.ParameterDirection.Input, "container", System.Data.DbType.Int32, 10, 0, 0);
      // IsHyperV is sent as a Boolean parameter.
      AddParameter("@IsHyperV", System.Data.ParameterDirection.Input, "IsHyperV", System.Data.DbType.Boolean, 0, 0, 0);

    }

    /// <summary>
    /// GetObjectsToSetAttributes class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    public MonGetObjectsToSetAttributes(SqlConnection connection)
        : this()
    {

      SetConnection(connection);
    }

    /// <summary>
    /// GetObjectsToSetAttributes class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="transction">Represents the Transact-SQL transaction to be made in a SQL Server database. This class cannot be inherited.</param>
    public MonGetObjectsToSetAttributes(SqlConnection connection, SqlTransaction transction)
        : this()
    {

      SetConnection(connection);
      SetTransaction(transction);
    }

    /// <summary>
    /// GetObjectsToSetAttributes class constructor.
    /// </summary>        
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="_container">Property container</param>
    /// <param name="_isHyperV">Property IsHyperV</param>
    public MonGetObjectsToSetAttributes(SqlConnection connection, Int32 _container, Boolean _isHyperV)
        :this(connection)
    {

      // The lowercase property container is assigned here, not the _container argument.
      container = _container;
      IsHyperV = _isHyperV;
    }

    /// <summary>
    /// Property container
    /// </summary>
    public Int32 container { set { SetValue("@container", value); } }
    /// <summary>
    /// Property IsHyperV
    /// </summary>
    public Boolean IsHyperV { set { SetValue("@IsHyperV", value); } }

  }
}
