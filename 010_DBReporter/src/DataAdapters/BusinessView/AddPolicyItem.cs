/*
 * Wraps businessview.AddPolicyItem, which links a policy, a name template, an object and a match
 * type into one policy item. Construction registers five parameters, then optionally binds a
 * connection and a transaction. The setters write values by parameter name, and the ID getter
 * reads back @ID, the only InputOutput parameter, as an int.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class AddPolicyItem : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>AddPolicyItem</c> class.
        /// </summary>
        public AddPolicyItem() : base("businessview.AddPolicyItem")
        {
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Policy", ParameterDirection.Input, "Policy", DbType.Int32, 10, 0, 0);
            // NameTemplate is the only string parameter here and passes -1 as its last argument,
            // unlike the fixed 255 or 500 of other string parameters in this namespace.
            AddParameter("@NameTemplate", ParameterDirection.Input, "NameTemplate", DbType.String, 0, 0, -1);
            AddParameter("@Object", ParameterDirection.Input, "Object", DbType.Int32, 10, 0, 0);
            // MatchType is a byte, so its setter accepts only 0 to 255.
            AddParameter("@MatchType", ParameterDirection.Input, "MatchType", DbType.Byte, 3, 0, 0);
        }

        public AddPolicyItem(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public AddPolicyItem(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public AddPolicyItem(
                SqlConnection connection, 
                int	_id, 
                int	_policy, 
                string	_nameTemplate, 
                int	_object, 
                byte	_matchType ) : this(connection)
        {
            ID = _id;
            Policy = _policy;
            NameTemplate = _nameTemplate;
            Object = _object;
            MatchType = _matchType;
        }

        public int ID
        {
            get { return (int)GetValue("@ID"); }
            set { SetValue("@ID", value); }
        }
        public int Policy { set { SetValue("@Policy", value); } }
        public string NameTemplate { set { SetValue("@NameTemplate", value); } }
        public int Object { set { SetValue("@Object", value); } }
        public byte MatchType { set { SetValue("@MatchType", value); } }
    }
}
