/*
 * Binds the bv_monitor.UpdateCategory procedure name to a PRBase subclass with ten input
 * parameters covering Int32, String, Byte, Boolean and DateTime types. The parameterless
 * constructor registers them all, and the connection, transaction and value constructors chain to
 * it so registration always comes first. Each write-only property forwards to SetValue by its "@"
 * name. The value constructor assigns every parameter in registration order.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class UpdateCategory : PRBase
    {
        public UpdateCategory()
            : base("bv_monitor.UpdateCategory")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            // AttributeName and ModifiedBy pass 255 in the last numeric slot, while Name passes
            // 100.
            AddParameter("@AttributeName", ParameterDirection.Input, "AttributeName", DbType.String, 0, 0, 255);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 100);
            // ObjectType, Infrastructure and caldeRexSync are all declared as Byte with precision
            // 3.
            AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Byte, 3, 0, 0);
            AddParameter("@ShowDashboardUncategorized", ParameterDirection.Input, "ShowDashboardUncategorized", DbType.Boolean, 0, 0, 0);
            // GroupType is registered as Boolean even though ShowDashboardUncategorized is the
            // only other flag. Its property therefore takes bool.
            AddParameter("@GroupType", ParameterDirection.Input, "GroupType", DbType.Boolean, 0, 0, 0);
            // Modified is a DateTime supplied by the caller. Nothing in this class fills it in
            // automatically.
            AddParameter("@Modified", ParameterDirection.Input, "Modified", DbType.DateTime, 0, 0, 0);
            AddParameter("@ModifiedBy", ParameterDirection.Input, "ModifiedBy", DbType.String, 0, 0, 255);
            AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", DbType.Byte, 3, 0, 0);
            AddParameter("@caldeRexSync", ParameterDirection.Input, "caldeRexSync", DbType.Byte, 3, 0, 0);
        }

        public UpdateCategory(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public UpdateCategory(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Takes ten positional values. Three are byte and two are bool, so adjacent same-typed
        /// arguments can be swapped without a compile error.
        /// </summary>
        public UpdateCategory(SqlConnection connection, int _id, string _attributeName, string _name, byte _objectType, bool _showDashboardUncategorized, bool _groupType, System.DateTime _modified, string _modifiedBy, byte _infrastructure, byte _caldeRexSync)
            : this(connection)
        {
            ID = _id;
            AttributeName = _attributeName;
            Name = _name;
            ObjectType = _objectType;
            ShowDashboardUncategorized = _showDashboardUncategorized;
            GroupType = _groupType;
            // Modified and ModifiedBy come straight from the caller.
            Modified = _modified;
            ModifiedBy = _modifiedBy;
            Infrastructure = _infrastructure;
            // The property is assigned through its exact lower-case name.
            caldeRexSync = _caldeRexSync;
        }

        /// <summary>
        /// Properties are write-only. Each literal must stay identical to its AddParameter name
        /// above, or SetValue will target a different name.
        /// </summary>
        public int ID { set => SetValue("@ID", value); }
        public string AttributeName { set => SetValue("@AttributeName", value); }
        public string Name { set => SetValue("@Name", value); }
        public byte ObjectType { set => SetValue("@ObjectType", value); }
        public bool ShowDashboardUncategorized { set => SetValue("@ShowDashboardUncategorized", value); }
        public bool GroupType { set => SetValue("@GroupType", value); }
        public System.DateTime Modified { set => SetValue("@Modified", value); }
        public string ModifiedBy { set => SetValue("@ModifiedBy", value); }
        public byte Infrastructure { set => SetValue("@Infrastructure", value); }
        /// <summary>
        /// The lower-case leading v in caldeRexSync must match the parameter string exactly.
        /// </summary>
        public byte caldeRexSync { set => SetValue("@caldeRexSync", value); }
    }
}
