#region Using Directives

using System;
using System.Data;
using System.Data.Common;

using Microsoft.Data.SqlClient;

#endregion

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Represents a procedure.
	/// </summary>
	public sealed class SetServerSettings : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetServerSettings"/> class. 
		/// </summary>
		public SetServerSettings() : 
				base("reporter.SetServerSettings")
		{
			// The procedure takes all seventeen settings in a single call. Every column is
			// rewritten together, so a caller changing one setting still has to pass current
			// values for the rest.
			this.AddParameter("@SSRSUri", ParameterDirection.Input, "SSRSUri", DbType.String, 0, 0, 500);
			this.AddParameter("@SSRSUseBaseIdentity", ParameterDirection.Input, "SSRSUseBaseIdentity", DbType.Boolean, 0, 0, 0);
			// The user name and password are sent as plain strings of up to 1024 characters.
			this.AddParameter("@SSRSIdentityUserName", ParameterDirection.Input, "SSRSIdentityUserName", DbType.String, 0, 0, 1024);
			this.AddParameter("@SSRSIdentityPassword", ParameterDirection.Input, "SSRSIdentityPassword", DbType.String, 0, 0, 1024);
			// Timeout and size values are Int32 with no unit or range check here.
			this.AddParameter("@SSRSTimeout", ParameterDirection.Input, "SSRSTimeout", DbType.Int32, 10, 0, 0);
			this.AddParameter("@SizeMeasureValues", ParameterDirection.Input, "SizeMeasureValues", DbType.Int32, 10, 0, 0);
			this.AddParameter("@SSRSEnabled", ParameterDirection.Input, "SSRSEnabled", DbType.Boolean, 0, 0, 0);
			this.AddParameter("@BusinessViewEnabled", ParameterDirection.Input, "BusinessViewEnabled", DbType.Boolean, 0, 0, 0);
			this.AddParameter("@SSRSUpdate", ParameterDirection.Input, "SSRSUpdate", DbType.Boolean, 0, 0, 0);
			// Only the name gives the unit as megabytes. The value is forwarded unchanged.
			this.AddParameter("@SSRSSnapshotMaxSizeMB", ParameterDirection.Input, "SSRSSnapshotMaxSizeMB", DbType.Int32, 10, 0, 0);
			this.AddParameter("@ReporterUri", ParameterDirection.Input, "ReporterUri", DbType.String, 0, 0, 1024);
			// Size -1 is the SqlClient size for a MAX-length binary parameter, used here for the
			// header image bytes.
			this.AddParameter("@CustomReportHeader", ParameterDirection.Input, "CustomReportHeader", DbType.Binary, 0, 0, -1);
			this.AddParameter("@CustomReportHeaderName", ParameterDirection.Input, "CustomReportHeaderName", DbType.String, 0, 0, 1024);
			// LogoAlign is an integer code passed through as given.
			this.AddParameter("@LogoAlign", ParameterDirection.Input, "LogoAlign", DbType.Int32, 10, 0, 0);
			// @SSRSEdition and @ScheduleKey are limited to 50 characters. Longer strings do not
			// fit the declared parameter size.
			this.AddParameter("@SSRSEdition", ParameterDirection.Input, "SSRSEdition", DbType.String, 0, 0, 50);
			// LastCheckForUpdates is non-nullable, so a date is always sent. DateTime.MinValue
			// lies outside the SQL datetime range.
			this.AddParameter("@LastCheckForUpdates", ParameterDirection.Input, "LastCheckForUpdates", DbType.DateTime, 0, 0, 0);
			this.AddParameter("@ScheduleKey", ParameterDirection.Input, "ScheduleKey", DbType.String, 0, 0, 50);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetServerSettings"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetServerSettings(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetServerSettings"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetServerSettings(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetServerSettings"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_ssrsUri"></param>
		/// <param name="_ssrsUseBaseIdentity"></param>
		/// <param name="_ssrsIdentityUserName"></param>
		/// <param name="_ssrsIdentityPassword"></param>
		/// <param name="_ssrsTimeout"></param>
		/// <param name="_sizeMeasureValues"></param>
		/// <param name="_ssrsEnabled"></param>
		/// <param name="_businessViewEnabled"></param>
		/// <param name="_ssrsUpdate"></param>
		/// <param name="_ssrsSnapshotMaxSizeMB"></param>
		/// <param name="_reporterUri"></param>
		/// <param name="_customReportHeader"></param>
		/// <param name="_customReportHeaderName"></param>
		/// <param name="_logoAlign"></param>
		/// <param name="_ssrsEdition"></param>
		/// <param name="_lastCheckForUpdates"></param>
		/// <param name="_scheduleKey"></param>
		public SetServerSettings(SqlConnection connection, System.String _ssrsUri, System.Boolean _ssrsUseBaseIdentity, System.String _ssrsIdentityUserName, System.String _ssrsIdentityPassword, System.Int32 _ssrsTimeout, System.Int32 _sizeMeasureValues, System.Boolean _ssrsEnabled, System.Boolean _businessViewEnabled, System.Boolean _ssrsUpdate, System.Int32 _ssrsSnapshotMaxSizeMB, System.String _reporterUri, System.Byte[] _customReportHeader, System.String _customReportHeaderName, System.Int32 _logoAlign, System.String _ssrsEdition, System.DateTime _lastCheckForUpdates, System.String _scheduleKey) : this(connection)
		{
			// Each assignment goes through its setter to the parameter with the same name.
			this.SSRSUri = _ssrsUri;
			this.SSRSUseBaseIdentity = _ssrsUseBaseIdentity;
			this.SSRSIdentityUserName = _ssrsIdentityUserName;
			this.SSRSIdentityPassword = _ssrsIdentityPassword;
			this.SSRSTimeout = _ssrsTimeout;
			this.SizeMeasureValues = _sizeMeasureValues;
			this.SSRSEnabled = _ssrsEnabled;
			this.BusinessViewEnabled = _businessViewEnabled;
			this.SSRSUpdate = _ssrsUpdate;
			this.SSRSSnapshotMaxSizeMB = _ssrsSnapshotMaxSizeMB;
			this.ReporterUri = _reporterUri;
			this.CustomReportHeader = _customReportHeader;
			this.CustomReportHeaderName = _customReportHeaderName;
			this.LogoAlign = _logoAlign;
			this.SSRSEdition = _ssrsEdition;
			this.LastCheckForUpdates = _lastCheckForUpdates;
			this.ScheduleKey = _scheduleKey;
		}

		// properties

		/// <summary>
		/// Sets @SSRSUri <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String SSRSUri
		{
			set
			{
				this.SetValue("@SSRSUri", value);
			}
		}

		/// <summary>
		/// Sets @SSRSUseBaseIdentity <see cref="System.Boolean"/> SQL parameter.
		/// </summary>		
		public System.Boolean SSRSUseBaseIdentity
		{
			set
			{
				this.SetValue("@SSRSUseBaseIdentity", value);
			}
		}

		/// <summary>
		/// Sets @SSRSIdentityUserName <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String SSRSIdentityUserName
		{
			set
			{
				this.SetValue("@SSRSIdentityUserName", value);
			}
		}

		/// <summary>
		/// Sets @SSRSIdentityPassword <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String SSRSIdentityPassword
		{
			// The password goes into the parameter store in the form the caller supplies.
			set
			{
				this.SetValue("@SSRSIdentityPassword", value);
			}
		}

		/// <summary>
		/// Sets @SSRSTimeout <see cref="System.Int32"/> SQL parameter.
		/// </summary>		
		public System.Int32 SSRSTimeout
		{
			set
			{
				this.SetValue("@SSRSTimeout", value);
			}
		}

		/// <summary>
		/// Sets @SizeMeasureValues <see cref="System.Int32"/> SQL parameter.
		/// </summary>		
		public System.Int32 SizeMeasureValues
		{
			set
			{
				this.SetValue("@SizeMeasureValues", value);
			}
		}

		/// <summary>
		/// Sets @SSRSEnabled <see cref="System.Boolean"/> SQL parameter.
		/// </summary>		
		public System.Boolean SSRSEnabled
		{
			set
			{
				this.SetValue("@SSRSEnabled", value);
			}
		}

		/// <summary>
		/// Sets @BusinessViewEnabled <see cref="System.Boolean"/> SQL parameter.
		/// </summary>		
		public System.Boolean BusinessViewEnabled
		{
			set
			{
				this.SetValue("@BusinessViewEnabled", value);
			}
		}

		/// <summary>
		/// Sets @SSRSUpdate <see cref="System.Boolean"/> SQL parameter.
		/// </summary>		
		public System.Boolean SSRSUpdate
		{
			set
			{
				this.SetValue("@SSRSUpdate", value);
			}
		}

		/// <summary>
		/// Sets @SSRSSnapshotMaxSizeMB <see cref="System.Int32"/> SQL parameter.
		/// </summary>		
		public System.Int32 SSRSSnapshotMaxSizeMB
		{
			set
			{
				this.SetValue("@SSRSSnapshotMaxSizeMB", value);
			}
		}

		/// <summary>
		/// Sets @ReporterUri <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String ReporterUri
		{
			set
			{
				this.SetValue("@ReporterUri", value);
			}
		}

		/// <summary>
		/// Sets @CustomReportHeader <see cref="System.Byte[]"/> SQL parameter.
		/// </summary>		
		public System.Byte[] CustomReportHeader
		{
			// The array reference is stored, not copied.
			set
			{
				this.SetValue("@CustomReportHeader", value);
			}
		}

		/// <summary>
		/// Sets @CustomReportHeaderName <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String CustomReportHeaderName
		{
			set
			{
				this.SetValue("@CustomReportHeaderName", value);
			}
		}

		/// <summary>
		/// Sets @LogoAlign <see cref="System.Int32"/> SQL parameter.
		/// </summary>		
		public System.Int32 LogoAlign
		{
			set
			{
				this.SetValue("@LogoAlign", value);
			}
		}

		/// <summary>
		/// Sets @SSRSEdition <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String SSRSEdition
		{
			set
			{
				this.SetValue("@SSRSEdition", value);
			}
		}

		/// <summary>
		/// Sets @LastCheckForUpdates <see cref="System.DateTime"/> SQL parameter.
		/// </summary>		
		public System.DateTime LastCheckForUpdates
		{
			set
			{
				this.SetValue("@LastCheckForUpdates", value);
			}
		}

		/// <summary>
		/// Sets @ScheduleKey <see cref="System.String"/> SQL parameter.
		/// </summary>		
		public System.String ScheduleKey
		{
			set
			{
				this.SetValue("@ScheduleKey", value);
			}
		}
	}
}
