/*
 * Binds the bv_monitor.UpdateBvTags procedure name to a PRBase subclass with Int32 @TagId and
 * @HostId inputs and a Byte @Enabled input. Constructors register the parameters first through the
 * parameterless form, then apply connection, transaction or values.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class UpdateBvTags : PRBase
    {
        public UpdateBvTags()
            : base("bv_monitor.UpdateBvTags")
        {
            AddParameter("@TagId", ParameterDirection.Input, "TagId", DbType.Int32, 10, 0, 0);
            AddParameter("@HostId", ParameterDirection.Input, "HostId", DbType.Int32, 10, 0, 0);
            // Enabled is registered as DbType.Byte, not Boolean as in GetPolicy. Its property and
            // argument are byte, so callers pass a number from 0 to 255 rather than true or false.
            AddParameter("@Enabled", ParameterDirection.Input, "Enabled", DbType.Byte, 3, 0, 0);
        }

        public UpdateBvTags(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public UpdateBvTags(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// No transaction is attached on this path.
        /// </summary>
        public UpdateBvTags(SqlConnection connection, int _tagId, int _hostId, byte _enabled)
            : this(connection)
        {
            TagId = _tagId;
            HostId = _hostId;
            Enabled = _enabled;
        }

        public int TagId { set => SetValue("@TagId", value); }
        public int HostId { set => SetValue("@HostId", value); }
        public byte Enabled { set => SetValue("@Enabled", value); }
    }
}
