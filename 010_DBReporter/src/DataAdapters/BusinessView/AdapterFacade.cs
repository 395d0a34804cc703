using Microsoft.Data.SqlClient;
using System;
using System.Data;

namespace DBReporter.DataAdapters.BusinessView
{


    /// <summary>
    /// Entry point for applying a modified DataTable by entity name. No entity is mapped here, so
    /// every call throws.
    /// </summary>
    public static class AdapterFacade
    {
        /// <param name="entity">'Entity' table name to locate a correspondent adapter.</param>
        /// <param name="connection">SqlConnection object</param>
        /// <param name="table">DataTable object containing modified rows of specified entity.</param>
        public static void Update(
            string entity, SqlConnection connection, DataTable table)
        {
            // Any entity name ends here, so the caller has to be ready for
            // NotImplementedException.
            throw new NotImplementedException("Unknown entity specified");
        }

        public static void Update(
                   string entity, SqlConnection connection, SqlTransaction transaction, DataTable table)
        {
            throw new NotImplementedException("Unknown entity specified");
        }
    }
}
