/*
 * Sends an Int32 @containerID and a Boolean @IsVirtualCenter to the routine named in the base
 * constructor. The bare constructor declares both parameters. The others chain to it, so
 * declaration always comes before SetConnection, SetTransaction and SetValue. The value
 * constructor sets containerID before IsVirtualCenter, and neither property can be read back.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetContainerIsVirtualCenter
        : PRBase
    {
        public SetContainerIsVirtualCenter()
            : base("reporter.SetContainerIsVirtualCenter")
        {
            AddParameter("@containerID", ParameterDirection.Input, "containerID", DbType.Int32, 10, 0, 0);
            AddParameter("@IsVirtualCenter", ParameterDirection.Input, "IsVirtualCenter", DbType.Boolean, 0, 0, 0);
        }

        public SetContainerIsVirtualCenter(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetContainerIsVirtualCenter(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Boolean is a non-nullable value type, so through this overload the flag is always true
        /// or false, never null.
        /// </summary>
        public SetContainerIsVirtualCenter(SqlConnection connection, Int32 _containerID, Boolean _isVirtualCenter)
            : this( connection )
        {
            containerID = _containerID;
            IsVirtualCenter = _isVirtualCenter;
        }

        public Int32 containerID
        {
            set { SetValue("@containerID", value); }
        }

        public Boolean IsVirtualCenter
        {
            set { SetValue("@IsVirtualCenter", value); }
        }
    }
}
