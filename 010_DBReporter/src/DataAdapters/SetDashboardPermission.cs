/*
 * Binds four Int32 inputs, @dashboard, @permissionLevel, @role and @user, for the routine named in
 * the base constructor. All four are declared up front. The value constructor chains through the
 * connection constructor, then assigns them in declaration order. Each property is write-only and
 * forwards to SetValue under its own parameter name.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetDashboardPermission
        : PRBase
    {
        public SetDashboardPermission()
            : base("reporter.SetDashboardPermission")
        {
            AddParameter("@dashboard", ParameterDirection.Input, "dashboard", DbType.Int32, 10, 0, 0);
            AddParameter("@permissionLevel", ParameterDirection.Input, "permissionLevel", DbType.Int32, 10, 0, 0);
            AddParameter("@role", ParameterDirection.Input, "role", DbType.Int32, 10, 0, 0);
            AddParameter("@user", ParameterDirection.Input, "user", DbType.Int32, 10, 0, 0);
        }

        public SetDashboardPermission(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetDashboardPermission(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// All four arguments are Int32, so swapping role and user, for example, compiles without
        /// any warning. The order is dashboard, permissionLevel, role, user.
        /// </summary>
        public SetDashboardPermission(SqlConnection connection, Int32 _dashboard, Int32 _permissionLevel, Int32 _role, Int32 _user)
            : this( connection )
        {
            dashboard = _dashboard;
            permissionLevel = _permissionLevel;
            role = _role;
            user = _user;
        }

        public Int32 dashboard
        {
            set { SetValue("@dashboard", value); }
        }

        public Int32 permissionLevel
        {
            set { SetValue("@permissionLevel", value); }
        }

        public Int32 role
        {
            set { SetValue("@role", value); }
        }

        public Int32 user
        {
            set { SetValue("@user", value); }
        }
    }
}
