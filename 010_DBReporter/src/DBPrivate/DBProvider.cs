/*
 * Provides the shared data-access entry point for the reporting database. Initialize_ stores the
 * connection string, timeouts, retry limits and encryption callbacks in static state, and only
 * after that do the Common, SSRS, Dashboard and BusinessView accessors hand out lazily created
 * provider instances. Each repository method opens its own SqlConnectionExt on ConnectionString,
 * wraps a data adapter around that connection and applies the command timeout. It then executes
 * and maps the result into an int, string, list or row objects. Many methods pass SqlException and
 * SqlNullValueException on to the caller, and the two recalculation methods run in a transaction
 * that is rolled back before the exception is rethrown.
 */
#region

using DataSets;
using DBCommon;
using DBReporter.DataAdapters;
using DBReporter.DataAdapters.BusinessView;
using DBReporter.DataAdapters.Common;
using DBReporter.DataBaseObjects;
using DBReporter.DataObjects;
using DBReporter.DBClasses;
using DBReporter.Shared;
using DBScriptsStream;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using AddLicensedHost = DBReporter.DataAdapters.AddLicensedHost;
using AddLicensedHyperVHost = DBReporter.DataAdapters.AddLicensedHyperVHost;
using AddSessionLog = DBReporter.DataAdapters.AddSessionLog;
using DeleteLicensedhost = DBReporter.DataAdapters.DeleteLicensedhost;
using DeleteLicensedHyperVHost = DBReporter.DataAdapters.DeleteLicensedHyperVHost;
using GetHostKeysForServer = DBReporter.DataAdapters.GetHostKeysForServer;
using Reporter.Common.ReportingDB.BackupConfigurationManagement;
using Reporter.Common.SettingsManagement.LicenseServiceManagement;
using DBReporter.DataAdapters.Dashboard;

#endregion

namespace DBPrivate {
    public partial class DBProvider {

        public const string REPORTER_PRODUCT_ID = "6EB55AC6-FA4C-4e01-9D89-02DCAFF53CC0";
        public const string REPORTER_PRODUCT_TYPE = "reporter";
        public const string BUSINESSVIEW_PRODUCT_TYPE = "businessview";

        private const int OBJECT_SPLIT_COUNT = 1000;

        // General Properties
            #region Common Properties
        public static string ConnectionString { get; set; }
        /// <summary>
        /// Kept as a TimeSpan and turned into whole seconds by GetCommandTimeoutSeconds wherever an
        /// adapter's command timeout is set.
        /// </summary>
        public static TimeSpan CommandTimeout { get; set; }
        /// <summary>
        /// Set only by Initialize_, together with MaxSqlRetryOnFailureDelay; no method in this
        /// class reads either value back.
        /// </summary>
        public static int MaxSqlRetryOnFailureCount { get; set; }
        public static TimeSpan MaxSqlRetryOnFailureDelay { get; set; }
        #endregion
        #region Properties
        
        /// <summary>
        /// Lazily created shared instance; ValidateInitialization runs on every access, so reading
        /// Common before Initialize_ throws even if an instance already exists.
        /// </summary>
        public static DBProvider Common {
            get {
                ValidateInitialization();
                // The null check and assignment are not locked, so creation depends on the first
                // caller being alone; after that every access returns the same object.
                if (m_Instance == null) {
                    m_Instance = new DBProvider();
                }
                return m_Instance;
            }
        }

        public static DBProviderRS SSRS {
            get {
                ValidateInitialization();

                // Built once from the ConnectionString and CommandTimeout current at first access;
                // a later Initialize_ with new values does not recreate this instance.
                return (m_InstanceSSRS ?? (m_InstanceSSRS = new DBProviderRS(ConnectionString, CommandTimeout)));
            }
        }

        public static DBProviderDashboard Dashboard {
            get {
                ValidateInitialization();

                // Same lazy pattern as SSRS, but only the connection string is passed in, so this
                // provider receives no command timeout from here.
                return (m_InstanceDashboard ?? (m_InstanceDashboard = new DBProviderDashboard(ConnectionString)));
            }
        }

        public static DBProviderBusinessView BusinessView
        {
            get
            {
                ValidateInitialization();

                // Like Dashboard, created on first access with the connection string alone and
                // then reused for every later call.
                return (m_InstanceBusinessView ?? (m_InstanceBusinessView = new DBProviderBusinessView(ConnectionString)));
            }
        }

        /// <summary>
        /// Returns the encryption callback handed to Initialize_; asking for it before one was
        /// supplied throws InvalidOperationException instead of returning null.
        /// </summary>
        public static Func<string, string> EncryptDataFunc {
            get {
                // Reading the backing field once into a local means the null check and the
                // returned value refer to the same delegate.
                var func = _encryptDataFunc;
                if (func == null) {
                    throw new InvalidOperationException($"{nameof(EncryptDataFunc)} was not defined");
                }

                return func;
            }
        }

        /// <summary>
        /// Counterpart of EncryptDataFunc for the decryption callback, with the same
        /// throw-when-undefined rule.
        /// </summary>
        public static Func<string, string> DecryptDataFunc {
            get {
                var func = _decryptDataFunc;
                if (func == null) {
                    throw new InvalidOperationException($"{nameof(DecryptDataFunc)} was not defined");
                }

                return func;
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Guard called by every instance accessor; it depends only on the Initialized flag, which
        /// Initialize_ sets.
        /// </summary>
        public static void ValidateInitialization() {
            if (!DBProvider.Initialized) {
                throw new DBProviderInitializationException("DBProvider is not initialized.");
            }
        }

        /// <summary>
        /// Initializes the specified connection string.
        /// </summary>
        /// <param name="connectionString">Database connection string.</param>
        /// <param name="commandTimeout">Command timeout.</param>
        /// <param name="maxSqlRetryOnFailureCount">
        /// Maximum number of attempts to retry a database operation if it fails with a transient error.
        /// </param>
        /// <param name="maxSqlRetryOnFailureDelay">
        /// Maximum delay between attempts to retry a database operation if it fails with a transient error - limits the exponential backoff.
        /// </param>
        /// <param name="encryptDataFunc">A callback method that encrypts input string.</param>
        /// <param name="decryptDataFunc">A callback method that decrypts input string.</param>
        /// <param name="ownerID">The owner ID.</param>
        public static void Initialize_(string connectionString, System.TimeSpan commandTimeout, int maxSqlRetryOnFailureCount, System.TimeSpan maxSqlRetryOnFailureDelay, Func<string, string> encryptDataFunc, Func<string, string> decryptDataFunc, int ownerID = 0) {
            // Rewrites the spaced keyword forms into the compact forms before the string is
            // stored. For example, "Trust Server Certificate=True" becomes
            // "TrustServerCertificate=True", and "Multi Subnet Failover" is handled the same way
            // on the next line.
            var connStr = connectionString.Replace("Trust Server Certificate", "TrustServerCertificate");
            ConnectionString = connStr.Replace("Multi Subnet Failover", "MultiSubnetFailover");
            CommandTimeout = commandTimeout;
            MaxSqlRetryOnFailureCount = maxSqlRetryOnFailureCount;
            MaxSqlRetryOnFailureDelay = maxSqlRetryOnFailureDelay;
            // The owner ID is kept in bindID as given, with 0 as its default.
            bindID = ownerID;
            _encryptDataFunc = encryptDataFunc;
            _decryptDataFunc = decryptDataFunc;
            // Must be set before the next line, because reading Common calls
            // ValidateInitialization, which would otherwise throw
            // DBProviderInitializationException.
            Initialized = true;
            // Reads the common server settings through the freshly initialized connection; when
            // that call yields null, secure-data logging stays switched on (true).
            Utilities.BaseLog.LogSecureData = Common.GetCommonServerSettings()?.LogSecureData ?? true;
        }

        /// <summary>
        /// Convert.ToInt32 rounds the fractional seconds to the nearest integer, with halves going
        /// to the even number. For example, 30 s gives 30, 1.5 s gives 2 and 2.5 s gives 2.
        /// </summary>
        public static int GetCommandTimeoutSeconds() {
            return Convert.ToInt32(CommandTimeout.TotalSeconds);
        }
        #endregion

        #region Singleton

        private DBProvider() {
        }

        #endregion


        #region Repository Method - Добавление записей в лог

        /// <summary>
        /// Добавление записей в лог
        /// </summary>
        /// <param name="sessionID">Код сессии опроса, произведенного утилитой</param>
        /// <param name="severity">Код степени серьезности записи лога</param>
        /// <param name="details">Текст сообщения</param>
        /// <returns>Код записи в логе</returns>
        public int AddLog(int sessionID, Severity severity, string details)
        {
            // Replaced by the adapter's ExecuteNonQuery result; -1 is returned only if the adapter
            // itself returns it, because failures propagate as exceptions.
            int Result = -1;
            try
            {
                using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                {
                    using (AddSessionLog AddSessionLog = new AddSessionLog(sec.Connection))
                    {
                        AddSessionLog.Command.CommandTimeout = GetCommandTimeoutSeconds();
                        AddSessionLog.SessionID = sessionID;
                        // The timestamp is taken in UTC at the moment of the call, not when the
                        // session event happened.
                        AddSessionLog.LogDateTime = DateTime.UtcNow;
                        // The stored text is the severity's entry from
                        // MessageSeverity.SeverityStrings, then a colon and a space, then the
                        // caller's details. A severity missing from that dictionary raises
                        // KeyNotFoundException before anything is written.
                        AddSessionLog.Details =
                            $"{MessageSeverity.SeverityStrings[severity]}: {details}";

                        Result = AddSessionLog.ExecuteNonQuery();
                    }
                }
            }
            catch (DataBaseLockedException ex)
            {
                throw ex;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (SqlNullValueException ex)
            {
                throw ex;
            }

            return Result;
        }
#endregion

        #region Repository Method - Gets a value indicating whether has monitor socket alarms

        /// <summary>
        /// Gets a value indicating whether has monitor socket alarms.
        /// </summary>
        public bool GetMonitorSocketAlarms()
        {
            // Result_ID stays 0 when the query returns no rows, which makes the method return
            // false.
            long Result_ID = 0;
            long Alam_ID = 0;
            try
            {
                using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                {
                    using (GetMonitorSocketAlarms GetMonitorSocketAlarms = new GetMonitorSocketAlarms(sec.Connection))
                    {
                        GetMonitorSocketAlarms.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        // CommandBehavior.CloseConnection closes the underlying connection as soon
                        // as the reader is closed.
                        using (SqlDataReader dr = GetMonitorSocketAlarms.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            if (dr.HasRows)
                            {
                                // Only the first row's first column is read, as an Int32 widened
                                // to long; the break ignores any further rows.
                                while (dr.Read())
                                {
                                    Alam_ID = dr.GetInt32(0);
                                    break;
                                }
                            }

                            dr.Close();
                        }

                        Result_ID = Alam_ID;
                    }
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (SqlNullValueException ex)
            {
                throw ex;
            }

            // The method answers true only when the first alarm value is positive; zero, a
            // negative value or an empty result all give false.
            return (Result_ID > 0);
        }
#endregion


        #region Repository Method - Запись в базу данных информации о EvteTo хосте, использующемся Cyleno ONE
        /// <summary>
        /// Запись в базу данных информации о EvteTo хосте, использующемся Cyleno ONE
        /// </summary>
        /// <param name="hostName">Имя EvteTo хоста</param>
        /// <param name="hostCpuCount">Количество процессоров EvteTo хоста</param>
        /// <param name="objectKey">Идентификатор объекта в окружении Cyleno ONE</param>
        /// <returns>Код EvteTo хоста в базе данных</returns>
        public int AddLicensedHost(string hostName, byte hostCpuCount, string objectKey)
        {
            // -1 is the placeholder; on success it is replaced by the adapter's ID property.
            int Result = -1;
            try
            {
                using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                {
                    using (AddLicensedHost AddLicensedHost = new AddLicensedHost(sec.Connection))
                    {
                        AddLicensedHost.CPUCount = hostCpuCount;
                        AddLicensedHost.Name = hostName;
                        AddLicensedHost.ObjectKey = objectKey;
                        AddLicensedHost.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        // The return value of ExecuteNonQuery is discarded; the new host's
                        // database code is read from the adapter's ID property only after the
                        // command has run.
                        AddLicensedHost.ExecuteNonQuery();

                        Result = AddLicensedHost.ID;
                    }
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (SqlNullValueException ex)
            {
                throw ex;
            }

            return Result;
        }
        #endregion
        #region Repository Method - Запись в базу данных информации о HyperV хосте
        /// <summary>
        /// Запись в базу данных информации о HyperV хосте
        /// </summary>
        /// <param name="objectKey">Идентификатор объекта в окружении Cyleno ONE</param>
        /// <param name="hostName">Имя HyperV хоста</param>
        /// <param name="hostCpuCount">Количество процессоров HyperV хоста</param>
        /// <returns>Код HyperV хоста в базе данных</returns>
        public int AddHyperVLicensedHost(string objectKey, string hostName, byte hostCpuCount)
        {
            // Same flow as AddLicensedHost, but the parameter order differs: the object key comes
            // first here, and last there.
            int Result = -1;
            try
            {
                using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                {
                    using (AddLicensedHyperVHost AddLicensedHyperVHost = new AddLicensedHyperVHost(sec.Connection))
                    {
                        AddLicensedHyperVHost.ObjectKey = objectKey;
                        AddLicensedHyperVHost.CPUCount = hostCpuCount;
                        AddLicensedHyperVHost.Name = hostName;
                        AddLicensedHyperVHost.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        AddLicensedHyperVHost.ExecuteNonQuery();

                        Result = AddLicensedHyperVHost.ID;
                    }
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (SqlNullValueException ex)
            {
                throw ex;
            }

            return Result;
        }
        #endregion
        #region Repository Method - Получение информации о Virtual Infrastructure objects, связанных с сервером

        /// <summary>
        /// Получение информации о Virtual Infrastructure objects, связанных с сервером
        /// </summary>
        /// <param name="collectedFrom_Key">Ключ сервера</param>
        /// <returns>Список ключей Virtual Infrastructure objects, связанных с сервером</returns>
        public List<string> GetHostKeysForServer(string collectedFrom_Key)
        {
            List<string> Result = new List<string>();
            try
            {
                using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                {
                    using (GetHostKeysForServer GetHostIDsForServer = new GetHostKeysForServer(sec.Connection))
                    {
                        // The timeout is set on the adapter itself rather than through its Command
                        // property, unlike most methods in this class.
                        GetHostIDsForServer.CommandTimeout = GetCommandTimeoutSeconds();
                        GetHostIDsForServer.ServerKey = collectedFrom_Key;

                        // Each row's first column is added as a host key in reader order. No rows
                        // gives an empty list, not null, and a NULL value raises
                        // SqlNullValueException, which is passed on to the caller.
                        using (SqlDataReader dr = GetHostIDsForServer.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    string HostKey = dr.GetString(0);
                                    Result.Add(HostKey);
                                }
                            }

                            dr.Close();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (SqlNullValueException ex)
            {
                throw ex;
            }

            return Result;
        }
        #endregion

        #region Business View

        /// <summary>
        /// Static, unlike the neighbouring repository methods, so it can be called without going
        /// through Common or its initialization check. It still uses the static ConnectionString.
        /// </summary>
        public static List<long> GetAllowObjectsIDs(string sid)
        {
            List<long> result = new List<long>();
            try
            {
                using (var connection = new SqlConnectionExt(ConnectionString))
                {
                    using (var dataAdapter = new GetAllowedObjectsIDs(connection.Connection))
                    {
                        dataAdapter.CommandTimeout = GetCommandTimeoutSeconds();
                        dataAdapter.SID = sid;

                        using (SqlDataReader dr = dataAdapter.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    try
                                    {
                                        // IDs are read as Int32 and widened to long when stored,
                                        // so the list never holds values outside the Int32 range.
                                        var key = dr.GetInt32(0);
                                        result.Add(key);
                                    }
                                    catch (NullReferenceException)
                                    {
                                    }
                                }
                            }
                            dr.Close();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (SqlNullValueException ex)
            {
                throw ex;
            }

            return result;
        }
        #endregion

        #region Repository Method - Удаление записей о EvteTo хостах, которые более не используются Cyleno ONE

        /// <summary>
        /// Удаление записей о EvteTo хостах, которые более не используются Cyleno ONE 
        /// </summary>
        /// <param name="root">Сервер Cyleno ONE</param>
        /// <param name="sessionID">Код сессии опроса сервера Cyleno ONE</param>
        /// <returns>Количество записей, удаленных из базы данных</returns>
        public int DeleteNonExistingLicensedHosts(string root, int sessionID)
        {
            // Starts at 0 and becomes the adapter's ExecuteNonQuery result, documented as the
            // number of deleted records.
            int Result = 0;
            try
            {
                using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                {
                    using (DeleteNonExistingLicensedHosts DeleteNonExistingLicensedHosts = new DeleteNonExistingLicensedHosts(sec.Connection))
                    {
                        // An underscore is appended to the root name before it is passed as the
                        // host value; for example, root "srv01" is sent as "srv01_".
                        DeleteNonExistingLicensedHosts.Host = root + "_";
                        DeleteNonExistingLicensedHosts.SessionID = sessionID;
                        DeleteNonExistingLicensedHosts.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        Result = DeleteNonExistingLicensedHosts.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (SqlNullValueException ex)
            {
                throw ex;
            }

            return Result;
        }
        #endregion
        #region Repository Method - Удаление записи о EvteTo хосте из базы данных

        /// <summary>
        /// Удаление записи о EvteTo хосте из базы данных
        /// </summary>
        /// <param name="hostID">Код EvteTo хоста</param>
        /// <returns>Количество записей, удаленных из базы данных</returns>
        public int DeleteLicensedHost(int hostID)
        {
            // The host is identified by its database code, as returned by AddLicensedHost; the
            // result is the adapter's ExecuteNonQuery value.
            int Result = 0;
            try
            {
                using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                {
                    using (DeleteLicensedhost DeleteLicensedHost = new DeleteLicensedhost(sec.Connection))
                    {
                        DeleteLicensedHost.ID = hostID;
                        DeleteLicensedHost.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        Result = DeleteLicensedHost.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (SqlNullValueException ex)
            {
                throw ex;
            }

            return Result;
        }
        #endregion
        #region Repository Method - Удаление записи о HyperV хосте из базы данных

        /// <summary>
        /// Удаление записи о HyperV хосте из базы данных
        /// </summary>
        /// <param name="hostID">Код HyperV хоста</param>
        /// <returns>Количество записей, удаленных из базы данных</returns>
        public int DeleteLicensedHyperVHost(int hostID)
        {
            // Mirror of DeleteLicensedHost for the HyperV table, keyed by the code returned by
            // AddHyperVLicensedHost.
            int Result = 0;
            try
            {
                using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                {
                    using (DeleteLicensedHyperVHost DeleteLicensedHyperVHost = new DeleteLicensedHyperVHost(sec.Connection))
                    {
                        DeleteLicensedHyperVHost.ID = hostID;
                        DeleteLicensedHyperVHost.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        Result = DeleteLicensedHyperVHost.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (SqlNullValueException ex)
            {
                throw ex;
            }

            return Result;
        }
        #endregion





        #region Repository Method - Получение списка ID объектов EvteTo, исключенных из опроса
        /// <summary>
        /// Получение списка ID объектов EvteTo, исключенных из опроса
        /// </summary>
        /// <returns>Список ID исключенных объектов</returns>
        public List<string> GetExcludedVMKeys()
        {
            // This method has no catch blocks, so any SQL error reaches the caller directly.
            List<string> Result = new List<string>();
            using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
            {
                using (GetExcludedVMKeys excludedVMKeys = new GetExcludedVMKeys(sec.Connection))
                {
                    excludedVMKeys.Command.CommandTimeout = GetCommandTimeoutSeconds();
                    using (SqlDataReader dr = excludedVMKeys.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                string excludedObjectKey = dr.GetString(0);
                                // Empty keys are skipped, and the rest are lower-cased. A stored
                                // "VM-42" therefore comes back as "vm-42", so callers must
                                // lower-case their own keys before looking them up in this list.
                                if (!string.IsNullOrEmpty(excludedObjectKey))
                                {
                                    Result.Add(excludedObjectKey.ToLower());
                                }
                            }
                        }

                        dr.Close();
                    }
                }
            }

            return Result;
        }
        #endregion
        #region Repository Method - Получение настроек лицензии монитора
        /// <summary>
        /// Получение настроек лицензии монитора
        /// </summary>
        /// <returns>Строка с настройками лицензии или пустая строка</returns>
        public string GetMonitorLicenseSettings()
        {
            using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
            {
                using (GetMonitorLicenseSettings getMonitorLicenseSettings = new GetMonitorLicenseSettings(sec.Connection))
                {
                    getMonitorLicenseSettings.Command.CommandTimeout = GetCommandTimeoutSeconds();
                    // Without CommandBehavior.CloseConnection, closing the connection is left to
                    // the disposal of the SqlConnectionExt wrapper.
                    using (SqlDataReader dr = getMonitorLicenseSettings.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                // Returning from inside the using blocks still disposes the reader
                                // scope, the adapter and the connection; only the first row's
                                // first column is used.
                                return dr.GetString(0);
                            }
                        }

                        dr.Close();
                    }
                }
            }

            // Reached only when the query produced no rows, so callers receive an empty string
            // rather than null.
            return string.Empty;
        }
        #endregion

        #region Repository Method - Получение списка (EvteTo\HyperV) Host-ов

        /// <summary>
        /// Получение списка (EvteTo\HyperV) Host-ов
        /// </summary>
        /// <returns>Список Host-ов</returns>
        public List<ILicensedHost> GetLicensedHosts<T>()
            where T : ILicensedHost
        {
            // The generic parameter only selects which query runs; both branches return the same
            // List of ILicensedHost.
            List<ILicensedHost> Result = new List<ILicensedHost>();
            try
            {
                using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                {
                    // Dispatch compares exact types, so a subclass of either row type falls
                    // through to the ArgumentException branch.
                    if (typeof(T) == typeof(LicensedHostRow))
                    {
                        using (GetLicensedHosts GetLicensedHosts = new GetLicensedHosts(sec.Connection))
                        {
                            GetLicensedHosts.Command.CommandTimeout = GetCommandTimeoutSeconds();
                            // This reader is not in a using block; it is closed explicitly on the
                            // line before the return.
                            SqlDataReader dr = GetLicensedHosts.ExecuteReader();

                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    LicensedHostRow LicensedHost = new LicensedHostRow();
                                    // The column order for this query is ID, Name, CPU count,
                                    // object key; the HyperV query below returns ID, object key,
                                    // Name, CPU count, so the two mappings are not
                                    // interchangeable.
                                    LicensedHost.ID = dr.GetInt32(0);
                                    LicensedHost.Name = dr.GetString(1);
                                    LicensedHost.CPUCount = dr.GetByte(2);
                                    LicensedHost.ObjectKey = dr.GetString(3);
                                    Result.Add(LicensedHost);
                                }
                            }

                            dr.Close();
                            return Result;
                        }
                    }
                    else if (typeof(T) == typeof(LicensedHyperVHostRow))
                    {
                        using (GetLicensedHyperVHosts GetLicensedHyperVHosts = new GetLicensedHyperVHosts(sec.Connection))
                        {
                            GetLicensedHyperVHosts.Command.CommandTimeout = GetCommandTimeoutSeconds();
                            SqlDataReader dr = GetLicensedHyperVHosts.ExecuteReader();

                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    LicensedHyperVHostRow LicensedHyperVHost = new LicensedHyperVHostRow();
                                    LicensedHyperVHost.ID = dr.GetInt32(0);
                                    LicensedHyperVHost.ObjectKey = dr.GetString(1);
                                    LicensedHyperVHost.Name = dr.GetString(2);
                                    LicensedHyperVHost.CPUCount = dr.GetByte(3);
                                    Result.Add(LicensedHyperVHost);
                                }
                            }

                            dr.Close();
                            return Result;
                        }
                    }
                    else
                    {
                        // Any T other than LicensedHostRow or LicensedHyperVHostRow is rejected
                        // before any database call is made.
                        throw new ArgumentException("Wrong argument type.");
                    }
                }
            }
            catch (SqlException)
            {
                throw;
            }
            catch (SqlNullValueException)
            {
                throw;
            }
        }
        #endregion

        #region Repository Method - Запись информации о лицензионном ключе

        /// <summary>
        /// Запись информации о лицензионном ключе
        /// </summary>
        /// <param name="license">Лицензия</param>
        /// <param name="edition">Редакция продукта</param>
        /// <returns>Количество записей, добавленных в базу данных</returns>
        public int InstallLicense(byte[] license, string edition)
        {
            // Returned unchanged, as 0 with no database call, when license is null.
            int Result = 0;

            if (license != null)
            {
                try
                {
                    using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                    {
                        using (UpdateLicense updateLicenseInfo = new UpdateLicense(sec.Connection))
                        {
                            updateLicenseInfo.Command.CommandTimeout = GetCommandTimeoutSeconds();
                            // The raw bytes are stored as Base64 text; GetLicense decodes the same
                            // column back with Convert.FromBase64String.
                            updateLicenseInfo.License = Convert.ToBase64String(license);

                            // An empty or null edition leaves the adapter's Edition property
                            // untouched, so whatever default the adapter holds is sent.
                            if (!string.IsNullOrEmpty(edition))
                            {
                                updateLicenseInfo.Edition = edition;
                            }

                            Result = updateLicenseInfo.ExecuteNonQuery();
                        }
                    }
                }
                catch (SqlException ex)
                {
                    throw ex;
                }
                catch (SqlNullValueException ex)
                {
                    throw ex;
                }
            }

            return Result;
        }

        /// <summary>
        /// Updates only the edition. A null or empty edition returns 0 without opening a
        /// connection; otherwise it returns the adapter's ExecuteNonQuery value.
        /// </summary>
        public int UpdateLicenseFields(string edition)
        {
            int Result = 0;

            if (!string.IsNullOrEmpty(edition))
            {
                try
                {
                    using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                    {
                        using (UpdateLicenseFields UpdateLicenseFieldsInfo = new UpdateLicenseFields(sec.Connection))
                        {
                            UpdateLicenseFieldsInfo.Command.CommandTimeout = GetCommandTimeoutSeconds();
                            UpdateLicenseFieldsInfo.Edition = edition;

                            Result = UpdateLicenseFieldsInfo.ExecuteNonQuery();
                        }
                    }
                }
                catch (SqlException ex)
                {
                    throw ex;
                }
                catch (SqlNullValueException ex)
                {
                    throw ex;
                }
            }
            return Result;
        }
        #endregion

        #region Repository Method - Получение информации о количестве ВМ

        /// <summary>
        /// Получение информации о количестве ВМ
        /// </summary>
        /// <returns>Количество ВМ</returns>
        public int GetMonitoredEvteToVMsCount()
        {
            // The count comes from the adapter's result field, which is filled during
            // ExecuteNonQuery, and not from the method's return value.
            int result = 0;

            using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
            {
                using (var dataAdapter = new GetMonitoredEvteToVMsCount(sec.Connection))
                {
                    // No command timeout is assigned here, so the adapter's own timeout applies
                    // instead of CommandTimeout.
                    dataAdapter.ExecuteNonQuery();
                    result = dataAdapter.result;
                }
            }

            return result;
        }

        /// <summary>
        /// Same pattern as the other VM count: the figure is read from the adapter's result field
        /// after execution, and the adapter's own timeout applies.
        /// </summary>
        public int GetMonitoredHyperVVMsCount()
        {
            int result = 0;

            using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
            {
                using (var dataAdapter = new GetMonitoredHyperVVMsCount(sec.Connection))
                {
                    dataAdapter.ExecuteNonQuery();
                    result = dataAdapter.result;
                }
            }

            return result;
        }
        #endregion

        #region Repository Method - Получение информации о лицензионном ключе

        public byte[] GetLicense(out string edition)
        {
            // If the query returns no row, license stays null and edition stays an empty string,
            // which is what the caller receives.
            byte[] license = null;
            edition = string.Empty;
            SqlDataReader dr = null;

            try
            {
                using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
                {
                    using (GetLicense Command = new GetLicense(sec.Connection))
                    {
                        Command.Command.CommandTimeout = GetCommandTimeoutSeconds();
                        dr = Command.ExecuteReader();
                        if (dr.Read())
                        {
                            // Columns are located by name, and only the first row is used. A NULL
                            // License or Edition raises SqlNullValueException, and a License value
                            // that is not valid Base64 raises FormatException.
                            license = Convert.FromBase64String(dr.GetString(dr.GetOrdinal("License")));
                            edition = dr.GetString(dr.GetOrdinal("Edition"));
                        }
                        dr.Close();
                        dr.Dispose();
                    }
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (SqlNullValueException ex)
            {
                throw ex;
            }

            return (license);
        }
        #endregion

        #region Repository Method - Получение ID корневого объекта дерева объектов EvteTo

        /// <summary>
        /// Fixed key of the root object of the object tree; it is not read from the database.
        /// </summary>
        internal string GetVIObjectKey()
        {
            return "_VI_";
        }

        #endregion

        #region Repository Method - Получение имени корневого объекта дерева объектов EvteTo

        /// <summary>
        /// Fixed display name paired with the key returned by GetVIObjectKey.
        /// </summary>
        internal string GetVIObjectName()
        {
            return "Virtual Infrastructure";
        }

        #endregion

        #region Repository Method - Получение типа корневого объекта дерева объектов EvteTo

        /// <summary>
        /// Получение типа корневого объекта дерева объектов EvteTo
        /// </summary>
        /// <returns>Структура с информацией о типе корневого объекта дерева объектов EvteTo</returns>
        internal VIObjectType GetVIObjectType()
        {
            return VIObjectType.VI;
        }

        #endregion

        #region Repository Method - Проверка соединения с СУБД сервера репозитория

        /// <summary>
        /// Проверка соединения с СУБД сервера репозитория
        /// </summary>
        internal bool TryConnectToSqlServer(out string message)
        {
            // Success means the connection wrapper was constructed and disposed without throwing.
            // Every exception type is caught here and reported through message with a false
            // result.
            message = string.Empty;
            try
            {
                // The connection is not used; the other methods call BeginTransaction and run
                // commands on sec.Connection without opening it, so constructing the wrapper is
                // what performs the connection attempt.
                using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString)) { }
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
        #endregion

        #region Repository Method - Пересчет значений полей, рассчитываемых на стороне базы данных

        public int RecalculateDeploymentProjects(int SessionID)
        {
            int Result = -1;
            using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
            {
                // The transaction is begun before the adapter is created, because the adapter is
                // constructed with this transaction and its command has to join it.
                SqlTransaction transaction = sec.Connection.BeginTransaction();

                try
                {
                    using (RecalculateDeploymentProjects Recalculation = new RecalculateDeploymentProjects(sec.Connection, transaction))
                    {
                        // This hard-coded 6000-second limit, 100 minutes, replaces CommandTimeout
                        // for this long-running recalculation.
                        Recalculation.Command.CommandTimeout = 6000;                        
                        
                        Recalculation.SessionID = SessionID;

                        Result = Recalculation.ExecuteNonQuery();
                    }

                    // The commit runs only after the adapter has been disposed; if ExecuteNonQuery
                    // throws, the commit is skipped and the catch blocks roll back.
                    transaction.Commit();
                }

                catch (DataBaseLockedException ex)
                {
                    // Both catch blocks roll back and rethrow in the same way; the locked-database
                    // case is caught separately but handled like any other failure.
                    transaction.Rollback();
                    throw ex;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
            }

            return Result;
        }

        /// <summary>
        /// Same transactional flow as RecalculateDeploymentProjects, but it is limited to the
        /// projects named in projectIds, passed as a single string, instead of to a session.
        /// </summary>
        public int ui_RunRecalculateDeploymentProjects(string projectIds)
        {
            int Result = -1;
            using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString))
            {
                SqlTransaction transaction = sec.Connection.BeginTransaction();

                try
                {
                    using (ui_RunRecalculateDeploymentProjects Recalculation = new ui_RunRecalculateDeploymentProjects(sec.Connection, transaction))
                    {
                        Recalculation.Command.CommandTimeout = 6000;
                        Recalculation.ProjectIds = projectIds;

                        Result = Recalculation.ExecuteNonQuery();
                    }

                    transaction.Commit();
                }

                catch (DataBaseLockedException ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
            }

            return Result;
        }
        #endregion
        #region Repository Method - Получение информации о типах объектов
        /// <summary>
        /// Runs the full GetObjectTypes assembly and keeps only the types with ShowInRS set;
        /// GetObjectTypesCM below does the same with ShowInChangeManagement.
        /// </summary>
        public List<ObjectTypeRow> GetObjectTypesRS() {
            return GetObjectTypes().FindAll(item => item.ShowInRS);
        }
        public List<ObjectTypeRow> GetObjectTypesCM() {
            return GetObjectTypes().FindAll(item => item.ShowInChangeManagement);
        }
        /// <summary>
        /// Loads object types, properties and type-to-property links in three separate queries,
        /// then joins them in memory. Each type's Properties list is rebuilt from scratch.
        /// </summary>
        public List<ObjectTypeRow> GetObjectTypes() {
            List<ObjectTypeRow> objectTypes = GetObjectTypeRows();
            List<DBReporter.DataObjects.PropertyRow> properties = GetPropertyList();
            List<PropertyObjectTypeRow> ptProperties = GetPropertyObjectTypeRows();
            foreach (var ot in objectTypes) {
                // Заполняем свойства конкретного объекта
                ot.Properties = new List<DBReporter.DataObjects.PropertyRow>();
                // The links are scanned once for each type and the properties once for each link,
                // so the cost grows with types × links plus links × properties.
                var list = ptProperties.FindAll(item => item.ObjectType == ot.ID);
                if (list != null) {
                    foreach (var propLink in list) {
                        // A link whose property ID is not in the property list is skipped. For
                        // example, type 3 linked to properties 10 and 11, with 11 missing, ends up
                        // holding only property 10.
                        var prop = properties.Find(item => item.ID == propLink.Property);
                        if (prop != null) {
                            // The same PropertyRow object is added to every type that links to it,
                            // so changing it through one type changes it for all of them.
                            ot.Properties.Add(prop);
                        }
                    }
                }
            }

            return objectTypes;
        }

        public List<ObjectTypeRow> GetObjectTypeRows()
        {
            // The method returns null, not an empty list, when the query yields no rows, because
            // the list is created only when the reader has rows.
            List<ObjectTypeRow> result = null;

            using (SqlConnectionExt sec = new SqlConnectionExt(ConnectionString)) {
                using (dict_GetObjectType c = new dict_GetObjectType(sec.Connection)) {
                    c.Command.CommandTimeout = GetCommandTimeoutSeconds();
                    SqlDataReader dr = c.ExecuteReader(CommandBehavior.CloseConnection);
                    if (dr.HasRows) {
                        result = new List<ObjectTypeRow>();
                    }
                    // This initial instance is never added; each loop pass replaces it with a
                    // fresh row, so no two list entries share an object.
                    ObjectTypeRow row = new();
                    while (dr.Read()) {
                        row = new();
                        // Comments, CreatedDate and DisplayName may be NULL and fall back to an
                        // empty string or DateTime.MinValue. The columns after these are read
                        // directly, so a NULL there raises SqlNullValueException.
                        if (!dr.IsDBNull(dr.GetOrdinal("Comments"))) {
                            row.Comments = dr.GetString(dr.GetOrdinal("Comments"));
                        }
                        else {
                            row.Comments = string.Empty;
                        }
                        if (!dr.IsDBNull(dr.GetOrdinal("CreatedDate"))) {
                            row.CreatedDate = dr.GetDateTime(dr.GetOrdinal("CreatedDate"));
                        }
                        else {
                            row.CreatedDate = DateTime.MinValue;
                        }
                        if (!dr.IsDBNull(dr.GetOrdinal("DisplayName"))) {
                            row.DisplayName = dr.GetString(dr.GetOrdinal("DisplayName"));
                        }
                        else {
                            row.DisplayName = string.Empty;
                        }
                        row.GenericType = dr.GetInt32(dr.GetOrdinal("GenericType"));
                        // ID is read as a byte, so the column must be a tinyint-sized integer;
                        // GetByte throws InvalidCastException for any other SQL type.
                        row.ID = dr.GetByte(dr.GetOrdinal("ID"));
                        row.InfrastructureID = dr.GetInt32(dr.GetOrdinal("InfrastructureID"));
                        row.Name = dr.GetString(dr.GetOrdinal("Name"));
                        row.ShowInBusinessView = dr.GetBoolean(dr.GetOrdinal("ShowInBusinessView"));
                        row.ShowInChangeManagement = dr.GetBoolean(dr.GetOrdinal("ShowInChangeManagement"));
                        row.ShowInRS = dr.GetBoolean(dr.GetOrdinal("ShowInRS"));
                        result.Add(row);
                    }
                    // Closing the reader also closes the connection, because of the
                    // CommandBehavior.CloseConnection passed when it was opened.
                    dr.Close();
                }
            }
            return result;
        }

        #endregion
    }
}
