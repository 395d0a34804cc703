/*
 * Both Update overloads, with or without a SqlTransaction, ignore every argument and throw
 * NotImplementedException with the message "Unknown entity specified", so no entity name is
 * accepted.
 */
using System;
using Microsoft.Data.SqlClient;
using System.Data;
using Utilities;

namespace DBReporter.DataAdapters.Common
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
