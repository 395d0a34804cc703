/*
 * Sends two strings, @HostName and @CacheData, to the routine named in the base constructor. Both
 * are declared in the parameterless constructor, with final arguments of 255 and -1. The value
 * constructor chains through the connection constructor, then assigns the host name first and the
 * cache data second.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SaveTagsCache
        : PRBase
    {
        public SaveTagsCache()
            : base("reporter.SaveTagsCache")
        {
            AddParameter("@HostName", ParameterDirection.Input, "HostName", DbType.String, 0, 0, 255);
            AddParameter("@CacheData", ParameterDirection.Input, "CacheData", DbType.String, 0, 0, -1);
        }

        public SaveTagsCache(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SaveTagsCache(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Nothing here checks either string for null or length. The setters hand whatever the
        /// caller passes straight to SetValue.
        /// </summary>
        public SaveTagsCache(SqlConnection connection, String _hostName, String _cacheData)
            : this( connection )
        {
            HostName = _hostName;
            CacheData = _cacheData;
        }

        public String HostName
        {
            set { SetValue("@HostName", value); }
        }

        public String CacheData
        {
            set { SetValue("@CacheData", value); }
        }
    }
}
