/*
 * Calls reporter.GetLicenseReportID with a single InputOutput Int32, @ID. ID can be set before
 * execution and read through GetValue, so the same parameter carries a value both ways.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetLicenseReportID : PRBase {
        public GetLicenseReportID() :
            base("reporter.GetLicenseReportID") {
            this.AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
        }
        public GetLicenseReportID(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetLicenseReportID(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetLicenseReportID(SqlConnection connection, int _id) : this(connection) {
            this.ID = _id;
        }
        public int ID {
            set {
                this.SetValue("@ID", value);
            }
            // The getter unboxes with an int cast, so it throws if GetValue yields DBNull or any
            // boxed value that is not an int.
            get {
                return ((int)(this.GetValue("@ID")));
            }
        }
    }
}
