/*
 * Builds the seven parameters of bv_monitor.AddIncomingRequest on PRBase, with one setter per
 * parameter. Constructors chain to the parameterless one, so the parameters are declared before a
 * connection, transaction or values are applied. @ID comes first and is InputOutput, which is why
 * ID is the only property with a getter.
 */
using System;
using System.ComponentModel;
using System.Data;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace DBReporter.DataAdapters.BV_Monitor
{
    /// <summary>
    /// Description of AddIncomingRequest.
    /// </summary>
    public sealed class AddIncomingRequest : PRBase
    {
        public AddIncomingRequest() : base("bv_monitor.AddIncomingRequest")
        {
            // InputOutput: the caller's ID goes in, and the same parameter carries any value the
            // ID getter later reads.
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Object", ParameterDirection.Input, "Object", DbType.Int32, 10, 0, 0);
            // Object, RequestStatus, Category and PolicyItemGroup are all Int32 with 10 in the
            // digit slot.
            AddParameter("@RequestStatus", ParameterDirection.Input, "RequestStatus", DbType.Int32, 10, 0, 0);
            // CompletedBy takes length 300 and Details takes 500, so the two string parameters
            // carry different lengths.
            AddParameter("@CompletedBy", ParameterDirection.Input, "CompletedBy", DbType.String, 0, 0, 300);
            AddParameter("@Details", ParameterDirection.Input, "Details", DbType.String, 0, 0, 500);
            AddParameter("@Category", ParameterDirection.Input, "Category", DbType.Int32, 10, 0, 0);
            AddParameter("@PolicyItemGroup", ParameterDirection.Input, "PolicyItemGroup", DbType.Int32, 10, 0, 0);
        }
        
        public AddIncomingRequest(SqlConnection connection) : this()
        {
            this.SetConnection(connection);
        }
        
        /// <summary>
        /// Runs this() first, then sets the connection before the transaction.
        /// </summary>
        public AddIncomingRequest(SqlConnection connection, SqlTransaction transction) : this()
        {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        
        /// <summary>
        /// All seven values are written on a connection with no transaction attached.
        /// </summary>
        public AddIncomingRequest(SqlConnection connection, int _id, int _object, int _requestStatus, string _completedBy, string _details, int _category, int _policyItemGroup) : this(connection)
        {
            this.ID = _id;
            this.Object = _object;
            this.RequestStatus = _requestStatus;
            this.CompletedBy = _completedBy;
            this.Details = _details;
            this.Category = _category;
            this.PolicyItemGroup = _policyItemGroup;
        }
        
        public int ID
        {
            get
            {
                // The cast has no null check, so the parameter must hold an int when this is read.
                return ((int)(GetValue("@ID")));
            }
            set
            {
                SetValue("@ID", value);
            }
        }
        
        public int Object
        {
            set
            {
                SetValue("@Object", value);
            }
        }
        
        public int RequestStatus
        {
            set
            {
                SetValue("@RequestStatus", value);
            }
        }
        
        public string CompletedBy
        {
            set
            {
                SetValue("@CompletedBy", value);
            }
        }
        
        public string Details
        {
            set
            {
                SetValue("@Details", value);
            }
        }
        
        public int Category
        {
            set
            {
                SetValue("@Category", value);
            }
        }
        
        public int PolicyItemGroup
        {
            set
            {
                SetValue("@PolicyItemGroup", value);
            }
        }
    }
}
