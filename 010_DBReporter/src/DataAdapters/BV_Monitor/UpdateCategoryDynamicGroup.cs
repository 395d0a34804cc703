/*
 * Binds the bv_monitor.UpdateCategoryDynamicGroup procedure name to a PRBase subclass with eleven
 * input parameters. It overlaps UpdateCategory but uses different names for similar fields, such
 * as @CategoryID, @CategoryName and @AtrName. The parameterless constructor registers every
 * parameter, and all other constructors chain to it first. Values flow only through write-only
 * properties that call SetValue by name.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class UpdateCategoryDynamicGroup : PRBase
    {
        public UpdateCategoryDynamicGroup()
            : base("bv_monitor.UpdateCategoryDynamicGroup")
        {
            // The category key here is @CategoryID, not @ID as in UpdateCategory. Code shared
            // between the two adapters cannot reuse a property name.
            AddParameter("@CategoryID", ParameterDirection.Input, "CategoryID", DbType.Int32, 10, 0, 0);
            AddParameter("@DynGroupID", ParameterDirection.Input, "DynGroupID", DbType.Int32, 10, 0, 0);
            // CategoryName passes 100 and AtrName 255 in the last numeric slot, matching Name and
            // AttributeName in UpdateCategory.
            AddParameter("@CategoryName", ParameterDirection.Input, "CategoryName", DbType.String, 0, 0, 100);
            AddParameter("@AtrName", ParameterDirection.Input, "AtrName", DbType.String, 0, 0, 255);
            AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Byte, 3, 0, 0);
            AddParameter("@PropertyID", ParameterDirection.Input, "PropertyID", DbType.Int32, 10, 0, 0);
            // AdvCond passes -1 in the last numeric slot, like NameTemplate and Expression
            // elsewhere, rather than a fixed number.
            AddParameter("@AdvCond", ParameterDirection.Input, "AdvCond", DbType.String, 0, 0, -1);
            // Modified is a caller-supplied DateTime. This class does not set it.
            AddParameter("@Modified", ParameterDirection.Input, "Modified", DbType.DateTime, 0, 0, 0);
            AddParameter("@ModifiedBy", ParameterDirection.Input, "ModifiedBy", DbType.String, 0, 0, 255);
            // Infrastructure and caldeRexSync are Byte parameters, so their properties take byte.
            AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", DbType.Byte, 3, 0, 0);
            AddParameter("@caldeRexSync", ParameterDirection.Input, "caldeRexSync", DbType.Byte, 3, 0, 0);
        }

        public UpdateCategoryDynamicGroup(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public UpdateCategoryDynamicGroup(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Eleven positional arguments in registration order. There are four strings, three bytes
        /// and four ints, so misplacing neighbours of the same type compiles silently.
        /// </summary>
        public UpdateCategoryDynamicGroup(SqlConnection connection, int _categoryID, int _dynGroupID, string _categoryName, string _atrName, byte _objectType, int _propertyID, string _advCond, System.DateTime _modified, string _modifiedBy, byte _infrastructure, byte _caldeRexSync)
            : this(connection)
        {
            CategoryID = _categoryID;
            DynGroupID = _dynGroupID;
            CategoryName = _categoryName;
            AtrName = _atrName;
            ObjectType = _objectType;
            PropertyID = _propertyID;
            AdvCond = _advCond;
            Modified = _modified;
            ModifiedBy = _modifiedBy;
            Infrastructure = _infrastructure;
            // Assigned through the exact lower-case property name that mirrors the "@caldeRexSync"
            // string.
            caldeRexSync = _caldeRexSync;
        }

        /// <summary>
        /// Each setter's literal must match the name given to AddParameter in the constructor.
        /// </summary>
        public int CategoryID { set => SetValue("@CategoryID", value); }
        public int DynGroupID { set => SetValue("@DynGroupID", value); }
        public string CategoryName { set => SetValue("@CategoryName", value); }
        public string AtrName { set => SetValue("@AtrName", value); }
        public byte ObjectType { set => SetValue("@ObjectType", value); }
        public int PropertyID { set => SetValue("@PropertyID", value); }
        public string AdvCond { set => SetValue("@AdvCond", value); }
        public System.DateTime Modified { set => SetValue("@Modified", value); }
        public string ModifiedBy { set => SetValue("@ModifiedBy", value); }
        public byte Infrastructure { set => SetValue("@Infrastructure", value); }
        public byte caldeRexSync { set => SetValue("@caldeRexSync", value); }
    }
}
