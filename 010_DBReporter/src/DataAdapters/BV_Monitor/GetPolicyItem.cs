/*
 * Binds the bv_monitor.GetPolicyItem procedure name to a PRBase subclass with Int32 @ID, @Policy
 * and @Object inputs and a string @NameTemplate input. Every constructor chains to the
 * parameterless one, so all four parameters exist before SetConnection, SetTransaction or SetValue
 * runs. The properties are write-only and forward by parameter name.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class GetPolicyItem : PRBase
    {
        public GetPolicyItem()
            : base("bv_monitor.GetPolicyItem")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Policy", ParameterDirection.Input, "Policy", DbType.Int32, 10, 0, 0);
            AddParameter("@Object", ParameterDirection.Input, "Object", DbType.Int32, 10, 0, 0);
            // NameTemplate passes -1 in the last numeric slot, where other string parameters in
            // these adapters pass a fixed number such as 255 or 300.
            AddParameter("@NameTemplate", ParameterDirection.Input, "NameTemplate", DbType.String, 0, 0, -1);
        }

        public GetPolicyItem(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetPolicyItem(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetPolicyItem(SqlConnection connection, int _id, int _policy, int _object, string _nameTemplate)
            : this(connection)
        {
            ID = _id;
            Policy = _policy;
            // The this qualifier reaches the Object property below.
            this.Object = _object;
            NameTemplate = _nameTemplate;
        }

        public int ID { set => SetValue("@ID", value); }
        public int Policy { set => SetValue("@Policy", value); }
        public int Object { set => SetValue("@Object", value); }
        public string NameTemplate { set => SetValue("@NameTemplate", value); }
    }
}
