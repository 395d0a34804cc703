/*
 * Describes a database connection as a data contract: authentication kind, server, port, database,
 * user name and password. ConnectionParamsValidator requires every field except Password to be
 * present.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using Cyleno.Reporter.CachingService.WebApi.Constraints;
using FluentValidation;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [DataContract]
    public class ConnectionParams
    {
        /// <summary>
        /// StringEnumConverter makes Newtonsoft read and write the enum as a name such as "Native"
        /// instead of 1. Members start at 1, so the default value 0 is not defined and fails
        /// IsInEnum.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum EDbAuthType
        {

            [EnumMember(Value = "Native")]
            Native = 1,
            [EnumMember(Value = "Windows")]
            Windows = 2,
        }

        [DataMember(Name = "dbAuthType")]
        public EDbAuthType? DbAuthType { get; set; }

        /// <summary>
        /// Newtonsoft uses this empty constructor and then sets the properties, instead of the
        /// six-argument one.
        /// </summary>
        [JsonConstructor]
        public ConnectionParams() { }

        public ConnectionParams(EDbAuthType? dbAuthType, string server, int? port, string database, string userName, string password)
        {
            DbAuthType = dbAuthType;
            Server = server;
            Port = port;
            Database = database;
            UserName = userName;
            Password = password;
        }

        [DataMember(Name = "server")]
        public string Server { get; set; }

        [DataMember(Name = "port")]
        public int? Port { get; set; }

        [DataMember(Name = "database")]
        public string Database { get; set; }

        [DataMember(Name = "userName")]
        public string UserName { get; set; }

        [DataMember(Name = "password")]
        public string Password { get; set; }
    }

    public class ConnectionParamsValidator : AbstractValidator <ConnectionParams>
    {
        public ConnectionParamsValidator()
        {
            RuleFor(connectionParams => connectionParams.DbAuthType).NotNull();
            // The HasValue guard means a null DbAuthType reports only the NotNull error, not an
            // IsInEnum error too.
            When(connectionParams => connectionParams.DbAuthType.HasValue, () =>
            {
            RuleFor(connectionParams => connectionParams.DbAuthType).IsInEnum();
            });
            // These are NotNull checks only. An empty Server, Database or UserName passes, and
            // Port accepts any int, including 0 or a negative value. Password has no rule, so null
            // passes.
            RuleFor(connectionParams => connectionParams.Server).NotNull();
            RuleFor(connectionParams => connectionParams.Port).NotNull();
            RuleFor(connectionParams => connectionParams.Database).NotNull();
            RuleFor(connectionParams => connectionParams.UserName).NotNull();
        }

    }
}
