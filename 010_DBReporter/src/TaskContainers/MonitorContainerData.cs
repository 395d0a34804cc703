/*
 * Carries connection details for a monitored server: host, optional port, login and password,
 * server type and an instance identifier. It has no behaviour of its own.
 */
using System;
using System.Web;


using System.Xml.Serialization;

using DBReporter.DataObjects;
using DBReporter.DataAdapters;

using Cyleno.StructuredLogging;

using Utilities.Types;
using ReportingFramework.Data;

using Reporter.Shared;
using Reporter.Shared.Cyleno1;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Text.Json;

namespace DBReporter.TaskContainers
{
    internal class MonitorContainerData
    {
        public string Server { get; set; }
        /// <summary>
        /// Nullable, so a missing port can be told apart from zero.
        /// </summary>
        public int? Port { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public MonitorServerTypes Type { get; set; }
        public string InstanceUuid { get; set; }
    }
}
