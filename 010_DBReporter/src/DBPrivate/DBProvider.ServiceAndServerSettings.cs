/*
 * Reads and writes the service lock, service state, e-mail notification, data-source and server
 * settings held in the reporter database. Each query opens its own SqlConnectionExt from
 * ConnectionString, sets GetCommandTimeoutSeconds on the command, and runs either a typed adapter
 * command or a stored procedure named in place. TryLockDatabase and ReleaseDatabase share the
 * bindID field: a successful lock stores the id the database hands back, and release sends that id
 * and then resets it to -1, so a release is meant to follow a lock. The readers replace NULL
 * columns with fixed defaults, so callers get filled-in objects rather than nulls.
 */
using DBCommon;
using DBReporter.DataAdapters;
using DBReporter.DataObjects.Common;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using Utilities;
using SqlConnectionExt = DBReporter.DataAdapters.SqlConnectionExt;

namespace DBPrivate
{
    public partial class DBProvider
    {
        /// <summary>
        /// Overwrites every stored field of the container backup record with id containerID and
        /// returns the count from ExecuteNonQuery. If the command throws, the exception propagates,
        /// so the initial -1 in rowsAffected is never returned by itself.
        /// </summary>
        public int UpdateContainerBackup(int containerID,
            string server,
            int port,
            string login,
            string password,
            string rootObjectName,
            string rootObjectKey,
            string rootObjectMoRef,
            BackupRootType rootType,
            bool useCustomCredentials,
            bool isDeleted)
        {
            int rowsAffected = -1;

            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new UpdateContainerBackup(sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();

                    cmd.ID = containerID;
                    cmd.Login = login;
                    // The modification time is taken in UTC, so stored values do not depend on the
                    // time zone of the machine running the service.
                    cmd.ModificationDate = DateTime.UtcNow;
                    // A null or empty password is stored as an empty string without encryption;
                    // any other value goes through EncryptDataFunc first. So "" is stored as "",
                    // while "abc" is stored as EncryptDataFunc("abc").
                    cmd.Password = string.IsNullOrEmpty(password)
                        ? string.Empty
                        : EncryptDataFunc(password);
                    cmd.Port = port;
                    cmd.RootObjectKey = rootObjectKey;
                    cmd.RootObjectMoRef = rootObjectMoRef;
                    cmd.RootObjectName = rootObjectName;
                    // The enum is stored as its integer value, so reordering or renumbering
                    // BackupRootType members changes how existing rows are read.
                    cmd.RootType = (int)rootType;
                    cmd.Server = server;
                    // UseSSL is always written as false; no parameter of this method can set it.
                    cmd.UseSSL = false;
                    cmd.UseCustomCredentials = useCustomCredentials;
                    cmd.IsDeleted = isDeleted;
                    rowsAffected = cmd.ExecuteNonQuery();
                }
            }

            return rowsAffected;
        }

        /// <summary>
        /// Обновление статуса запуска сервиса измерений
        /// </summary>
        /// <param name="isServiceBusy">true - запуск начат,
        /// false - запуск закончен</param>
        public int UpdateServiceState(bool isServiceBusy)
        {
            var result = 0;
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                // true runs SetServiceBusyState with the SPECIAL_DATE_FOR_SERVICE_BUSY_STATUS
                // marker date. false runs UpdateServiceState, which takes no values. These
                // adapters expose their SqlCommand through Command, so the timeout is set there.
                if (isServiceBusy)
                {
                    using (var cmd = new SetServiceBusyState(sqlCon.Connection))
                    {
                        cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        cmd.SpecialDate = SPECIAL_DATE_FOR_SERVICE_BUSY_STATUS;
                        result = cmd.ExecuteNonQuery();
                    }
                }
                else
                {
                    using (var cmd = new UpdateServiceState(sqlCon.Connection))
                    {
                        cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();

                        result = cmd.ExecuteNonQuery();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Получает последнюю дату, когда был запущен сервис измерений
        /// </summary>
        /// <returns>Дата последнего запуска сервиса измерений</returns>
        public DateTime GetLastUpdateServiceState()
        {
            DateTime result;
            // The stored procedure's RETURN value is read through a ReturnValue parameter. The
            // parameter is only populated after ExecuteNonQuery completes.
            var returns = new SqlParameter("RET_VALUE", SqlDbType.DateTime) { Direction = ParameterDirection.ReturnValue };
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new SqlCommand("reporter.GetLastUpdateServiceState", sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(returns);
                    cmd.ExecuteNonQuery();
                    // A NULL result becomes DateTime.MinValue, so callers get a sentinel date
                    // instead of an exception or a nullable value.
                    result = returns.Value == DBNull.Value ? DateTime.MinValue : (DateTime)returns.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Release current service Id and remove from table process without update
        /// </summary>
        public int ReleaseDatabase()
        {
            int result = 0;
            try
            {
                using (var sqlCon = new SqlConnectionExt(ConnectionString))
                {
                    using (var cmd = new ReleaseDatabase(sqlCon.Connection))
                    {
                        cmd.CommandTimeout = GetCommandTimeoutSeconds();

                        // bindID is the id stored by the last successful TryLockDatabase; it is -1
                        // if no lock is held or one was just released.
                        cmd.BindID = bindID;
                        result = cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (DataBaseLockedException e)
            {
                throw e;
            }
            catch (SqlException e)
            {
                throw e;
            }
            catch (SqlNullValueException e)
            {
                throw e;
            }
            finally
            {
                // This runs after success and after every exception, so a failed release still
                // drops the id, and the next TryLockDatabase sends -1.
                bindID = -1;   //обнулить связанный service id, пусть при последующих запросах фреймворк сам запрашивает его
            }

            return result;
        }

        /// <summary>
        /// Возвращает информацию, зачем нужна открыта БД данного сервиса
        /// </summary>
        /// <returns>Класс ServiceInfo с информацией, зачем нужна открыта БД данного сервиса</returns>
        public ServiceInfo GetServiceOwnerInfo()
        {
            // Starts from a default ServiceInfo; a field is overwritten only when the command
            // returns a non-empty string for it, so null and "" both keep the default.
            ServiceInfo info = new ServiceInfo();
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new GetServiceOwnerInfo(sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();

                    // The owner values are exposed as adapter properties that are only meaningful
                    // after the command has executed, which is why execution comes first.
                    cmd.ExecuteNonQuery();

                    // If reading any property throws InvalidCastException, the fields copied so
                    // far are kept, the rest keep their ServiceInfo defaults, and the partial
                    // object is still returned.
                    try
                    {
                        if (!string.IsNullOrEmpty(cmd.DisplayName))
                            info.DisplayName = cmd.DisplayName;
                        if (!string.IsNullOrEmpty(cmd.Version))
                            info.Version = cmd.Version;
                        if (!string.IsNullOrEmpty(cmd.LogPath))
                            info.LogPath = cmd.LogPath;
                        if (!string.IsNullOrEmpty(cmd.MachineName))
                            info.MachineName = cmd.MachineName;
                    }
                    catch (InvalidCastException)
                    { }
                }
            }

            return info;
        }

        /// <summary>
        /// Tries to bind this service to the database. It sends the current bindID, the wait
        /// threshold and the caller's display name, version, log path and machine name, and stores
        /// the id the database returns in bindID for a later ReleaseDatabase.
        /// </summary>
        internal void TryLockDatabase(
                  ServiceInfo serviceInfo
                , TimeSpan waitThreshold
                )
        {
            // The reporter version is written before the lock attempt and only when
            // CheckDatabaseIsReporter returns true. A version write therefore happens even if the
            // lock then fails.
            if (CheckDatabaseIsReporter())
            {
                SetReporterVersion(serviceInfo.Version);
            }

            try
            {
                using (var sqlCon = new SqlConnectionExt(ConnectionString))
                {
                    using (var cmd = new TryLockDatabase(sqlCon.Connection))
                    {
                        cmd.CommandTimeout = GetCommandTimeoutSeconds();

                        cmd.ID = bindID;
                        // The threshold is sent as whole milliseconds; Convert.ToInt32 rounds the
                        // double to the nearest integer. For example, 30 seconds gives 30000. A
                        // span longer than int.MaxValue milliseconds throws OverflowException
                        // before the command runs.
                        cmd.WaitThreshold = Convert.ToInt32(waitThreshold.TotalMilliseconds);
                        cmd.DisplayName = serviceInfo.DisplayName;
                        cmd.Version = serviceInfo.Version;
                        cmd.LogPath = serviceInfo.LogPath;
                        cmd.MachineName = serviceInfo.MachineName;

                        cmd.ExecuteNonQuery();
                        // bindID changes only after the command succeeds; on an exception it keeps
                        // its previous value, except in the 51111 case below.
                        bindID = cmd.newID;
                    }
                }
            }
            catch (SqlException e)
            {
                // SQL error number 51111 is turned into DataBaseLockedException carrying the
                // server message, and bindID is cleared to -1. Any other SqlException is rethrown
                // with bindID left unchanged.
                if (e.Number == 51111)
                {
                    bindID = -1;
                    throw new DataBaseLockedException(e.Message);
                }
                else
                {
                    throw e;
                }
            }
            catch (SqlNullValueException e)
            {
                throw e;
            }
        }

        public EMailNotificationSettings GetEmailNotifSetting()
        {
            // Stays null when the query returns no rows, so callers must handle a null result.
            EMailNotificationSettings result = null;
            EMailNotificationSettings.Reason reason = new EMailNotificationSettings.Reason();
            SqlDataReader reader = null;
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new GetNotificationSettings(sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        // Only the first row is read; any further rows are ignored.
                        reader.Read();
                        // Convert.ToString turns a DBNull column into an empty string, so To,
                        // Subject, Cc and Bcc are never null here.
                        result = new EMailNotificationSettings(
                            new EMailMessageSettings(Convert.ToString(reader["To"]))
                            {
                                Subject = Convert.ToString(reader["Subject"]),
                                Cc = Convert.ToString(reader["CC"]),
                                Bcc = Convert.ToString(reader["Bcc"]),
                            });

                        // Each flag is copied only when its column is non-NULL; otherwise Enabled
                        // and the Reason members keep the values their constructors give them.
                        if (reader["NotificationIsOn"] != DBNull.Value)
                            result.Enabled = Convert.ToBoolean(reader["NotificationIsOn"]);
                        if (reader["OnFailure"] != DBNull.Value)
                            reason.OnFailure = Convert.ToBoolean(reader["OnFailure"]);
                        if (reader["OnWarning"] != DBNull.Value)
                            reason.OnWarning = Convert.ToBoolean(reader["OnWarning"]);
                        if (reader["OnSuccess"] != DBNull.Value)
                            reason.OnSuccess = Convert.ToBoolean(reader["OnSuccess"]);
                        // The Reason object is attached even when all three reason columns were
                        // NULL.
                        result.NotifyReasons = reason;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sets a parameter's Value according to its declared SqlDbType, and turns null into
        /// DBNull.Value for every type.
        /// </summary>
        void SetSqlParam(SqlParameter par, object o)
        {
            if (o == null)
            {
                par.Value = DBNull.Value;
                return;
            }

            switch (par.SqlDbType)
            {
                case SqlDbType.NVarChar:
                case SqlDbType.NChar:
                    {
                        // For string types an empty string is also sent as NULL, so the database
                        // never receives ''. The cast throws InvalidCastException if o is not a
                        // string.
                        if (string.IsNullOrEmpty((string)o))
                        {
                            par.Value = DBNull.Value;
                        }
                        else
                        {
                            par.Value = (string)o;
                        }
                        break;
                    }
                case SqlDbType.Int:
                    {
                        // Unboxing requires o to be a boxed int exactly; a boxed long or short
                        // throws InvalidCastException.
                        par.Value = (int)o;
                        break;
                    }
                case SqlDbType.Bit:
                    {
                        par.Value = Convert.ToBoolean((bool)o);
                        break;
                    }
                // For Money, NText and every other type, Value is left as it was, so the caller
                // must have set it beforehand.
                case SqlDbType.Money:
                case SqlDbType.NText:
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Calls the two-argument overload with the REPORTER_PRODUCT_TYPE schema name.
        /// </summary>
        public int UpdateEmailMessageSetting(EMailMessageSettings emailMessageSetting)
        {
            return UpdateEmailMessageSetting(emailMessageSetting, REPORTER_PRODUCT_TYPE);
        }

        /// <summary>
        /// Same as the method above but uses the BUSINESSVIEW_PRODUCT_TYPE schema name, so a
        /// different schema's procedure runs.
        /// </summary>
        public int UpdateEmailMessageSettingBV(EMailMessageSettings emailMessageSetting)
        {
            return UpdateEmailMessageSetting(emailMessageSetting, BUSINESSVIEW_PRODUCT_TYPE);
        }

        /// <summary>
        /// Runs schemaName + ".UpdateEmailMessageSetting" with the message settings. For example, a
        /// schema name X calls X.UpdateEmailMessageSetting. Returns the count from ExecuteNonQuery.
        /// </summary>
        public int UpdateEmailMessageSetting(EMailMessageSettings emailMessageSetting, string schemaName)
        {
            int result = 0;
            //ожидаемые параметры и обязательность
            var idPar = new SqlParameter("ID", SqlDbType.Int);
            var toPar = new SqlParameter("To", SqlDbType.NVarChar, 300); //обязательный
            var subjectPar = new SqlParameter("Subject", SqlDbType.NVarChar, 300);
            var ccPar = new SqlParameter("Cc", SqlDbType.NVarChar, 300);
            var bccPar = new SqlParameter("Bcc", SqlDbType.NVarChar, 300);

            idPar.Value = emailMessageSetting.ID;
            // To is passed through as given, whereas the optional fields below send NULL instead
            // of an empty string.
            toPar.Value = emailMessageSetting.To;
            // Empty Subject, Cc and Bcc values are sent as DBNull, so the procedure sees NULL for
            // "" as well as for null.
            if (string.IsNullOrEmpty(emailMessageSetting.Subject))
                subjectPar.Value = DBNull.Value;
            else
                subjectPar.Value = emailMessageSetting.Subject;
            if (string.IsNullOrEmpty(emailMessageSetting.Cc))
                ccPar.Value = DBNull.Value;
            else
                ccPar.Value = emailMessageSetting.Cc;
            if (string.IsNullOrEmpty(emailMessageSetting.Bcc))
                bccPar.Value = DBNull.Value;
            else
                bccPar.Value = emailMessageSetting.Bcc;

            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new SqlCommand(schemaName + ".UpdateEmailMessageSetting", sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();

                    cmd.CommandType = CommandType.StoredProcedure;
                    // Parameters are bound by name, so the names above must match the procedure's
                    // parameter names; their order in the array does not matter.
                    cmd.Parameters.AddRange(new SqlParameter[] { idPar, toPar, subjectPar, ccPar, bccPar });
                    result = cmd.ExecuteNonQuery();
                }
            }

            return result;
        }

        /// <summary>
        /// Определяет жив ли сервис измерений
        /// </summary>
        public bool IsServiceAlive()
        {
            // The result starts as true, and a NULL return value leaves it true. Only an explicit
            // false from reporter.IsServiceAlive yields false; errors propagate as exceptions.
            var result = true;
            var returns = new SqlParameter("RET_VAL", SqlDbType.Bit) { Direction = ParameterDirection.ReturnValue };
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new SqlCommand("reporter.IsServiceAlive", sqlCon.Connection))
                {
                    cmd.CommandTimeout = GetCommandTimeoutSeconds();

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(returns);
                    cmd.ExecuteNonQuery();
                    if (returns.Value != DBNull.Value)
                        result = (bool)returns.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Получает общие настройки 
        /// </summary>
        public ServerSettingsRow GetCommonServerSettings()
        {
            // Stays null when the query returns no rows; with rows, a new object is filled in.
            ServerSettingsRow result = null;

            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new DBReporter.DataAdapters.Common.GetCommonServerSettings(sqlCon.Connection))
                {
                    cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            result = new ServerSettingsRow();
                            // Every row writes into the same object, so with several rows the last
                            // row's values win for each column.
                            while (reader.Read())
                            {
                                // This column has no NULL fallback; a NULL value makes GetInt32
                                // throw SqlNullValueException.
                                result.RetentionPolicyPeriod = reader.GetInt32(reader.GetOrdinal("RetentionPolicyPeriod"));

                                if (!reader.IsDBNull(reader.GetOrdinal("ReporterUri")))
                                {
                                    result.ReporterUri = reader.GetString(reader.GetOrdinal("ReporterUri"));
                                }
                                else
                                {
                                    // A NULL ReporterUri or FreeMode becomes an empty string
                                    // rather than null.
                                    result.ReporterUri = string.Empty;
                                }

                                if (!reader.IsDBNull(reader.GetOrdinal("FreeMode")))
                                {
                                    result.FreeMode = reader.GetString(reader.GetOrdinal("FreeMode"));
                                }
                                else
                                {
                                    result.FreeMode = string.Empty;
                                }

                                if (!reader.IsDBNull(reader.GetOrdinal("EnableServerSyncronization")))
                                {
                                    result.EnableServerSyncronization = reader.GetBoolean(reader.GetOrdinal("EnableServerSyncronization"));
                                }
                                else
                                {
                                    // A NULL value defaults to true here and for LogSecureData
                                    // below, while DisableSupportNotification defaults to false.
                                    result.EnableServerSyncronization = true;
                                }

                                if (!reader.IsDBNull(reader.GetOrdinal("LogSecureData")))
                                {
                                    result.LogSecureData = reader.GetBoolean(reader.GetOrdinal("LogSecureData"));
                                }
                                else
                                {
                                    result.LogSecureData = true;
                                }

                                if (!reader.IsDBNull(reader.GetOrdinal("DisableSupportNotification")))
                                {
                                    result.DisableSupportNotification = reader.GetBoolean(reader.GetOrdinal("DisableSupportNotification"));
                                }
                                else
                                {
                                    result.DisableSupportNotification = false;
                                }

                                if (!reader.IsDBNull(reader.GetOrdinal("BackupRetentionPeriod")))
                                {
                                    result.BackupRetentionPeriod = reader.GetInt32(reader.GetOrdinal("BackupRetentionPeriod"));
                                }
                                else
                                {
                                    // Defaults when NULL are 12 for BackupRetentionPeriod and 3
                                    // for EventsRetentionPeriod.
                                    result.BackupRetentionPeriod = 12;
                                }

                                if (!reader.IsDBNull(reader.GetOrdinal("EventsRetentionPeriod")))
                                {
                                    result.EventsRetentionPeriod = reader.GetInt32(reader.GetOrdinal("EventsRetentionPeriod"));
                                }
                                else
                                {
                                    result.EventsRetentionPeriod = 3;
                                }
                                
                                if (!reader.IsDBNull(reader.GetOrdinal("VmExceed")))
                                {
                                    // GetInt64 needs a 64-bit integer column, as does AgentExceed
                                    // below; a NULL value becomes 0 for both.
                                    result.VmExceed = reader.GetInt64(reader.GetOrdinal("VmExceed"));
                                }
                                else
                                {
                                    result.VmExceed = 0;
                                }
                                
                                if (!reader.IsDBNull(reader.GetOrdinal("AgentExceed")))
                                {
                                    result.AgentExceed = reader.GetInt64(reader.GetOrdinal("AgentExceed"));
                                }
                                else
                                {
                                    result.AgentExceed = 0;
                                }
                                
                                if (!reader.IsDBNull(reader.GetOrdinal("AdvancedScalability")))
                                {
                                    // GetByte needs a one-byte integer column; reading another
                                    // integer type throws InvalidCastException.
                                    result.AdvancedScalability = reader.GetByte(reader.GetOrdinal("AdvancedScalability"));
                                    // Only a non-NULL value is copied into the shared
                                    // AdvancedScalabilitySettings.AdvancedScalability. A NULL sets
                                    // the result to 0 but leaves the shared value at whatever it
                                    // held before.
                                    AdvancedScalabilitySettings.AdvancedScalability = result.AdvancedScalability;
                                }
                                else
                                {
                                    result.AdvancedScalability = 0;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Turns the full data-source list into a name-to-connection-string map. An empty list
        /// gives an empty map. Dictionary.Add throws ArgumentException if two sources share a name.
        /// </summary>
        public Dictionary<string, string> GetCommonDataSourcesList()
        {
            List<DataSourcesRow> settings = GetCommonDataSources();
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (DataSourcesRow row in settings)
            {
                result.Add(row.Name, row.ConnectionString);
            }

            return result;
        }
        /// <summary>
        /// Получает список источников данных. Может принимать имя данных. 
        /// Если имя не передавать, вернет список всех существующих источников данных, иначе вернет только один конкретный, если источник с таким именем существует.  
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public List<DataSourcesRow> GetCommonDataSources(string Name = null)
        {
            var result = new List<DataSourcesRow>();
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new DBReporter.DataAdapters.Common.GetDataSources(sqlCon.Connection))
                {

                    // Name is assigned only when non-empty, so null and "" both leave the adapter
                    // unfiltered and return all sources.
                    if (!string.IsNullOrEmpty(Name))
                    {
                        cmd.Name = Name;
                    }

                    cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            DataSourcesRow row = null;
                            while (reader.Read())
                            {
                                row = new DataSourcesRow();
                                // Name and ConnectionString are read without NULL checks, so a
                                // NULL in either column makes GetString throw.
                                row.Name = reader.GetString(reader.GetOrdinal("Name"));
                                row.ConnectionString = reader.GetString(reader.GetOrdinal("ConnectionString"));

                                result.Add(row);
                            }
                        }
                    }
                }
            }

            // Returns an empty list, never null, when nothing matches.
            return result;

        }

        /// <summary>
        /// Returns a different type from the ServerSettingsRow used by the common-settings methods.
        /// It never returns null: with no rows, the object keeps its constructor defaults. When
        /// decode is false, the identity user name and password are left unset rather than copied
        /// in encrypted form.
        /// </summary>
        public DBReporter.DataObjects.ServerSettingsRow GetServerSettings(bool decode = true)
        {
            DBReporter.DataObjects.ServerSettingsRow result = new DBReporter.DataObjects.ServerSettingsRow();

            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new GetServerSettings(sqlCon.Connection))
                {
                    cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    var reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // Columns with no else branch, such as SSRSUri, keep the previous
                            // row's value when a later row holds NULL. Columns with an else branch
                            // are reset on every row.
                            if (!reader.IsDBNull(reader.GetOrdinal("SSRSUri")))
                            {
                                result.SSRSUri = reader.GetString(reader.GetOrdinal("SSRSUri"));
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SSRSIdentityUserName")))
                            {
                                if (decode)
                                {
                                    try
                                    {
                                        // A decryption failure is swallowed, leaving
                                        // SSRSIdentityUserName at its default; the same applies to
                                        // the password below.
                                        result.SSRSIdentityUserName = DecryptDataFunc(reader.GetString(reader.GetOrdinal("SSRSIdentityUserName")));
                                    }
                                    catch (Exception) { }
                                }
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SSRSIdentityPassword")))
                            {
                                if (decode)
                                {
                                    try
                                    {
                                        result.SSRSIdentityPassword = DecryptDataFunc(reader.GetString(reader.GetOrdinal("SSRSIdentityPassword")));
                                    }
                                    catch (Exception) { }
                                }
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SSRSTimeout")))
                            {
                                result.SSRSTimeoutSec = reader.GetInt32(reader.GetOrdinal("SSRSTimeout"));
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SSRSUseBaseIdentity")))
                            {
                                result.SSRSUseBaseIdentity = reader.GetBoolean(reader.GetOrdinal("SSRSUseBaseIdentity"));
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SSRSEnabled")))
                            {
                                result.SSRSEnabled = reader.GetBoolean(reader.GetOrdinal("SSRSEnabled"));
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SizeMeasureValues")))
                            {
                                result.SizeMeasureValues = reader.GetInt32(reader.GetOrdinal("SizeMeasureValues"));
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SSRSUpdate")))
                            {
                                result.SSRSUpdate = reader.GetBoolean(reader.GetOrdinal("SSRSUpdate"));
                            }
                            else
                            {
                                // Defaults when NULL: SSRSUpdate false, SSRSSnapshotMaxSizeMB 10,
                                // SSRSEdition and SSRSConnectionString empty strings.
                                result.SSRSUpdate = false;
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SSRSSnapshotMaxSizeMB")))
                            {
                                result.SSRSSnapshotMaxSizeMB = reader.GetInt32(reader.GetOrdinal("SSRSSnapshotMaxSizeMB"));
                            }
                            else
                            {
                                result.SSRSSnapshotMaxSizeMB = 10;
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SSRSEdition")))
                            {
                                result.SSRSEdition = reader.GetString(reader.GetOrdinal("SSRSEdition"));
                            }
                            else
                            {
                                result.SSRSEdition = string.Empty;
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("SSRSConnectionString")))
                            {
                                result.SSRSConnectionString = reader.GetString(reader.GetOrdinal("SSRSConnectionString"));
                            }
                            else
                            {
                                result.SSRSConnectionString = string.Empty;
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("CustomReportHeader")))
                            {
                                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                                System.IO.BinaryWriter writer = new System.IO.BinaryWriter(memStream);
                                long fieldOffset = 0;
                                long bytesRead = 0;
                                int dataIndex = reader.GetOrdinal("CustomReportHeader");
                                // Calling GetBytes with a null buffer returns the total length of
                                // the column. A zero-length value skips the loop and gives an
                                // empty array, not null.
                                long bytesLength = reader.GetBytes(dataIndex, 0, null, 0, 0);
                                byte[] vals = new byte[bytesLength];
                                while (fieldOffset < bytesLength)
                                {
                                    // Copies the binary column into the memory stream. For a
                                    // 5000-byte value the buffer is sized to 5000, the first call
                                    // returns 5000, one pass writes it, and fieldOffset reaching
                                    // 5000 ends the loop.
                                    bytesRead = reader.GetBytes(dataIndex, fieldOffset, vals, 0, (int)bytesLength);
                                    fieldOffset += bytesRead;
                                    writer.Write(vals);
                                    writer.Flush();
                                }
                                result.CustomReportHeader = memStream.ToArray();
                            }
                            else
                            {
                                result.CustomReportHeader = null;
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("CustomReportHeaderName")))
                            {
                                result.CustomReportHeaderName = reader.GetString(reader.GetOrdinal("CustomReportHeaderName"));
                            }
                            else
                            {
                                result.CustomReportHeaderName = string.Empty;
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("LogoAlign")))
                            {
                                result.LogoAlign = reader.GetInt32(reader.GetOrdinal("LogoAlign"));
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("LastCheckForUpdates")))
                            {
                                result.LastCheckForUpdates = reader.GetDateTime(reader.GetOrdinal("LastCheckForUpdates"));
                            }
                            else
                            {
                                // A NULL LastCheckForUpdates becomes DateTime.MinValue, matching
                                // the sentinel that GetLastUpdateServiceState uses.
                                result.LastCheckForUpdates = DateTime.MinValue;
                            }

                            if (!reader.IsDBNull(reader.GetOrdinal("ScheduleKey")))
                            {
                                result.ScheduleKey = reader.GetString(reader.GetOrdinal("ScheduleKey"));
                            }
                        }
                    }
                    // The reader is closed explicitly because it is not in a using block; it must
                    // be closed before the command and connection are disposed.
                    reader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Writes the common settings through the adapter. ReporterUri, DisableSupportNotification
        /// and AdvancedScalability, which GetCommonServerSettings reads, are not assigned here.
        /// </summary>
        public void SetCommonServerSettings(ServerSettingsRow row)
        {
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            {
                using (var cmd = new DBReporter.DataAdapters.Common.SetCommonServerSettings(sqlCon.Connection))
                {
                    cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();

                    cmd.RetentionPolicyPeriod = row.RetentionPolicyPeriod;
                    cmd.EnableServerSyncronization = row.EnableServerSyncronization;
                    cmd.LogSecureData = row.LogSecureData;
                    cmd.BackupRetentionPeriod = row.BackupRetentionPeriod;
                    cmd.EventsRetentionPeriod = row.EventsRetentionPeriod;
                    cmd.VmExceed = row.VmExceed;
                    cmd.AgentExceed = row.AgentExceed;
                    // FreeMode is assigned only when non-empty; otherwise the adapter keeps its
                    // own value for it.
                    if (!string.IsNullOrEmpty(row.FreeMode))
                    {
                        cmd.FreeMode = row.FreeMode;
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
