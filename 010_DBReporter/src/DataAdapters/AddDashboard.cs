/*
 * Wraps the reporter.AddDashboard stored procedure as ten parameters held by PRBase: an
 * InputOutput @ID, readable through the ID getter, and nine write-only inputs. The parameterless
 * constructor registers them. Every other constructor chains to it before attaching a connection,
 * a transaction, or values for all ten.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;


namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Represents the stored procedure [reporter.AddDashboard].
	/// </summary>
    public sealed class AddDashboard: PRBase
    {
		/// <summary>
		/// Initialises a new instance of the <see cref="AddDashboard"> class. 
		/// </summary>
		public AddDashboard()
			: base("reporter.AddDashboard")
        {
			AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@Author", ParameterDirection.Input, "Author", DbType.String, 0, 0, 500);
			// Config is the only string here with -1 in the last numeric argument instead of a
			// positive length such as the 255 used for Name.
			AddParameter("@Config", ParameterDirection.Input, "Config", DbType.String, 0, 0, -1);
			AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 255);
			AddParameter("@Position", ParameterDirection.Input, "Position", DbType.Int32, 10, 0, 0);
			AddParameter("@DashboardImage", ParameterDirection.Input, "DashboardImage", DbType.Int32, 10, 0, 0);
			AddParameter("@DashboardImageHover", ParameterDirection.Input, "DashboardImageHover", DbType.Int32, 10, 0, 0);
			// Infrastructure is Int32 here, while AddCollectionJobWithName registers a parameter
			// of the same name as Byte, so this setter takes an Int32 to match.
			AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", DbType.Int32, 10, 0, 0);
			AddParameter("@SampleSignature", ParameterDirection.Input, "SampleSignature", DbType.String, 0, 0, 1024);
			AddParameter("@DashboardColor", ParameterDirection.Input, "DashboardColor", DbType.String, 0, 0, 10);
        }


		public AddDashboard(SqlConnection connection)
			: this()
		{
			SetConnection(connection);
		}


		public AddDashboard(SqlConnection connection, SqlTransaction transction)
			: this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}


		/// <summary>
		/// Chains to the connection-only overload, so no transaction is attached. It then assigns
		/// all ten arguments through the setters in registration order.
		/// </summary>
		public AddDashboard(SqlConnection connection, Int32 _id, String _author, String _config, String _name, Int32 _position, Int32 _dashboardImage, Int32 _dashboardImageHover, Int32 _infrastructure, String _sampleSignature, String _dashboardColor) : this(connection)
		{
			ID = _id;
			Author = _author;
			Config = _config;
			Name = _name;
			Position = _position;
			DashboardImage = _dashboardImage;
			DashboardImageHover = _dashboardImageHover;
			Infrastructure = _infrastructure;
			SampleSignature = _sampleSignature;
			DashboardColor = _dashboardColor;
		}


		public Int32 ID
		{
			get
			{
				// Unboxes the stored value, so the cast throws if GetValue returns null, DBNull or
				// a non-Int32 value.
				return (Int32)GetValue("@ID");
			}
			set
			{
				SetValue("@ID", value);
			}
		}

		public String Author
		{
			set
			{
				SetValue("@Author", value);
			}
		}

		public String Config
		{
			set
			{
				SetValue("@Config", value);
			}
		}

		public String Name
		{
			set
			{
				SetValue("@Name", value);
			}
		}

		public Int32 Position
		{
			set
			{
				SetValue("@Position", value);
			}
		}

		public Int32 DashboardImage
		{
			set
			{
				SetValue("@DashboardImage", value);
			}
		}

		public Int32 DashboardImageHover
		{
			set
			{
				SetValue("@DashboardImageHover", value);
			}
		}

		public Int32 Infrastructure
		{
			set
			{
				SetValue("@Infrastructure", value);
			}
		}

		public String SampleSignature
		{
			set
			{
				SetValue("@SampleSignature", value);
			}
		}

		public String DashboardColor
		{
			set
			{
				SetValue("@DashboardColor", value);
			}
		}
    }
}
