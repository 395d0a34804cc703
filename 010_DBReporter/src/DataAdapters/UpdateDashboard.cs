/*
 * Prepares the reporter.UpdateDashboard call through PRBase with ten input parameters, named for a
 * dashboard's ID, author, configuration, name, position, images, infrastructure, sample signature
 * and color. The parameterless constructor registers them all. The connection, transaction and
 * full-value constructors chain to it, and the write-only properties hand values to SetValue under
 * the registered names. No member here runs the call.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    
    /// <summary>UpdateDashboardAdapter</summary>
    public sealed class UpdateDashboard : PRBase
    {
    
    #region Constructor
    
        public UpdateDashboard() 
            : base("reporter.UpdateDashboard")
        {
            // Int32 entries pass 10 as the first numeric setting and 0 as the length, while String
            // entries pass 0, 0 and their length.
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Author", ParameterDirection.Input, "Author", DbType.String, 0, 0, 500);
            // Config alone uses length -1, whereas the other strings have positive limits such as
            // 255 for Name and 1024 for SampleSignature.
            AddParameter("@Config", ParameterDirection.Input, "Config", DbType.String, 0, 0, -1);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 255);
            AddParameter("@Position", ParameterDirection.Input, "Position", DbType.Int32, 10, 0, 0);
            // DashboardImage and DashboardImageHover are Int32 values, not strings or binary data.
            AddParameter("@DashboardImage", ParameterDirection.Input, "DashboardImage", DbType.Int32, 10, 0, 0);
            AddParameter("@DashboardImageHover", ParameterDirection.Input, "DashboardImageHover", DbType.Int32, 10, 0, 0);
            AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", DbType.Int32, 10, 0, 0);
            AddParameter("@SampleSignature", ParameterDirection.Input, "SampleSignature", DbType.String, 0, 0, 1024);
            // DashboardColor allows only 10 characters, the shortest string limit in this adapter.
            AddParameter("@DashboardColor", ParameterDirection.Input, "DashboardColor", DbType.String, 0, 0, 10);
        }
        
        public UpdateDashboard(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }
        
        public UpdateDashboard(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Chains through the connection constructor, then assigns the ten values in registration
        /// order; no overload takes both values and a transaction.
        /// </summary>
        public UpdateDashboard(SqlConnection connection, int _id, string _author, string _config, string _name, int _position, int _dashboardImage, int _dashboardImageHover, int _infrastructure, string _sampleSignature, string _dashboardColor)
            : this(connection)
        {
            this.ID = _id;
            this.Author = _author;
            this.Config = _config;
            this.Name = _name;
            this.Position = _position;
            this.DashboardImage = _dashboardImage;
            this.DashboardImageHover = _dashboardImageHover;
            this.Infrastructure = _infrastructure;
            this.SampleSignature = _sampleSignature;
            this.DashboardColor = _dashboardColor;
        }
    
    #endregion

    #region methods
        /// <summary>
        /// These properties are setter-only, so nothing can be read back, and each key string must
        /// match its AddParameter name exactly.
        /// </summary>
        public int ID
        {
            set
            {
                SetValue("@ID", value);
            }
        }
        
        public string Author
        {
            set
            {
                SetValue("@Author", value);
            }
        }
        
        public string Config
        {
            set
            {
                SetValue("@Config", value);
            }
        }
        
        public string Name
        {
            set
            {
                SetValue("@Name", value);
            }
        }
        
        /// <summary>
        /// Position can also be set, together with ID alone, by the separate
        /// UpdateDashboardPosition adapter.
        /// </summary>
        public int Position
        {
            set
            {
                SetValue("@Position", value);
            }
        }
        
        public int DashboardImage
        {
            set
            {
                SetValue("@DashboardImage", value);
            }
        }
        
        public int DashboardImageHover
        {
            set
            {
                SetValue("@DashboardImageHover", value);
            }
        }
        
        public int Infrastructure
        {
            set
            {
                SetValue("@Infrastructure", value);
            }
        }
        
        public string SampleSignature
        {
            set
            {
                SetValue("@SampleSignature", value);
            }
        }
        
        public string DashboardColor
        {
            set
            {
                SetValue("@DashboardColor", value);
            }
        }
    #endregion
    }
}
