/*
 * Binds the bv_monitor.GetObjectsToSetAttributes procedure name to a PRBase subclass with an Int32
 * @container input and a Boolean @IsHyperV input. Each constructor relies on the parameterless one
 * to register both parameters before connection, transaction or values are set.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class GetObjectsToSetAttributes : PRBase
    {
        public GetObjectsToSetAttributes()
            : base("bv_monitor.GetObjectsToSetAttributes")
        {
            AddParameter("@container", ParameterDirection.Input, "container", DbType.Int32, 10, 0, 0);
            AddParameter("@IsHyperV", ParameterDirection.Input, "IsHyperV", DbType.Boolean, 0, 0, 0);
        }

        public GetObjectsToSetAttributes(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetObjectsToSetAttributes(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetObjectsToSetAttributes(SqlConnection connection, int _container, bool _isHyperV)
            : this(connection)
        {
            this.container = _container;
            this.IsHyperV = _isHyperV;
        }

        public int container { set => SetValue("@container", value); }
        public bool IsHyperV { set => SetValue("@IsHyperV", value); }
    }
}
