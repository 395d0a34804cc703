/*
 * Both Update overloads throw NotImplementedException with the message "Unknown entity specified"
 * for any entity, connection, transaction and table, so no call here writes anything.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Reporting
{
    public static class AdapterFacade
    {
        public static void Update(string entity, SqlConnection connection, DataTable table)
        {
            throw new NotImplementedException("Unknown entity specified");
        }

        public static void Update(string entity, SqlConnection connection, SqlTransaction transaction, DataTable table)
        {
            throw new NotImplementedException("Unknown entity specified");
        }
    }
}
