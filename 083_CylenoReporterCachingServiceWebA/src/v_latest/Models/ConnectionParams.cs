using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    /// <summary>
    /// Database connection settings used for connection tests.
    /// </summary>
    [DataContract]
    public class ConnectionParams
    {
        /// <summary>
        /// Defines DbAuthType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum EDbAuthType
        {
            /// <summary>
            /// Enum Native for value: Native
            /// </summary>
            [EnumMember(Value = "Native")]
            Native = 1,

            /// <summary>
            /// Enum Windows for value: Windows
            /// </summary>
            [EnumMember(Value = "Windows")]
            Windows = 2
        }

        /// <summary>
        /// Gets or Sets DbAuthType
        /// </summary>
        [DataMember(Name="dbAuthType")]
        public EDbAuthType DbAuthType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionParams" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public ConnectionParams()
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionParams" /> class.
        /// </summary>
        public ConnectionParams(EDbAuthType dbAuthType, string server, int port, string database, string userName, string password)
        {
            // DbAuthType is not nullable; its default, zero, matches no defined member, since
            // members start at 1.
            DbAuthType = dbAuthType;
            Server = server;
            // Port is a plain int, so a missing JSON value leaves it at zero.
            Port = port;
            Database = database;
            // With Windows auth the user name and password may be unused; nothing here enforces
            // either case.
            UserName = userName;
            Password = password;
        }

        /// <summary>
        /// Gets or Sets Server
        /// </summary>
        [DataMember(Name="server")]
        public string Server { get; set; }

        /// <summary>
        /// Gets or Sets Port
        /// </summary>
        [DataMember(Name="port")]
        public int Port { get; set; }

        /// <summary>
        /// Gets or Sets Database
        /// </summary>
        [DataMember(Name="database")]
        public string Database { get; set; }

        /// <summary>
        /// Gets or Sets UserName
        /// </summary>
        [DataMember(Name="userName")]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or Sets Password
        /// </summary>
        [DataMember(Name="password")]
        public string Password { get; set; }
    }
}
