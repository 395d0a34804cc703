// Stands in for 101's generated ReportService2010 proxy (SSRS catalog management): the calls 101 makes, answered by stubs/SsrsStandIn.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.SsrsClient.ReportService2010
{
    public class ReportingService2010 : ServiceProxy
    {
        /// <summary>The edition and version the server gave with its last answer.</summary>
        public ServerInfoHeader ServerInfoHeaderValue { get; private set; }

        public string GetItemType(string itemPath) => (string)Call("GetItemType", new { ItemPath = itemPath })["Result"];

        public byte[] GetItemDefinition(string itemPath) => Convert.FromBase64String((string)Call("GetItemDefinition", new { ItemPath = itemPath })["Result"]);

        public void DeleteItem(string itemPath) => Call("DeleteItem", new { ItemPath = itemPath });

        /// <summary>
        /// The properties argument is ignored and never sent, whereas the generated proxy passes
        /// the item's properties to the server.
        /// </summary>
        public CatalogItem CreateFolder(string folder, string parent, Property[] properties)
            => Call("CreateFolder", new { Folder = folder, Parent = parent })["Result"].ToObject<CatalogItem>();

        /// <summary>
        /// properties is ignored here as in CreateFolder.
        /// </summary>
        public CatalogItem CreateCatalogItem(string itemType, string name, string parent, bool overwrite, byte[] definition, Property[] properties, out Warning[] warnings)
        {
            var answer = Call("CreateCatalogItem", new { ItemType = itemType, Name = name, Parent = parent, Overwrite = overwrite, Definition = definition });
            warnings = answer["Warnings"].ToObject<Warning[]>();
            return answer["Result"].ToObject<CatalogItem>();
        }

        public DataSource[] GetItemDataSources(string itemPath)
            => Call("GetItemDataSources", new { ItemPath = itemPath })["Result"].Select(ToDataSource).ToArray();

        public void SetItemDataSources(string itemPath, DataSource[] dataSources)
            => Call("SetItemDataSources", new { ItemPath = itemPath, DataSources = dataSources.Select(FromDataSource).ToArray() });

        public DataSourceDefinition GetDataSourceContents(string dataSource)
            => Call("GetDataSourceContents", new { DataSource = dataSource })["Result"].ToObject<DataSourceDefinition>();

        public void SetDataSourceContents(string dataSource, DataSourceDefinition definition)
            => Call("SetDataSourceContents", new { DataSource = dataSource, Definition = definition });

        /// <summary>
        /// properties is ignored here as in CreateFolder.
        /// </summary>
        public CatalogItem CreateDataSource(string dataSource, string parent, bool overwrite, DataSourceDefinition definition, Property[] properties)
            => Call("CreateDataSource", new { DataSource = dataSource, Parent = parent, Overwrite = overwrite, Definition = definition })["Result"].ToObject<CatalogItem>();

        public bool TestConnectForDataSourceDefinition(DataSourceDefinition dataSourceDefinition, string userName, string password, out string connectError)
        {
            var answer = Call("TestConnectForDataSourceDefinition", new { Definition = dataSourceDefinition, UserName = userName, Password = password });
            connectError = (string)answer["ConnectError"];
            return (bool)answer["Result"];
        }

        private JObject Call(string method, object args)
        {
            var answer = Invoke(method, args);
            ServerInfoHeaderValue = answer["ServerInfo"]?.ToObject<ServerInfoHeader>();
            return answer;
        }

        private static DataSource ToDataSource(JToken source) => new DataSource
        {
            Name = (string)source["Name"],
            Item = source["Reference"]?.Type == JTokenType.String
                ? new DataSourceReference { Reference = (string)source["Reference"] }
                : (DataSourceDefinitionOrReference)source["Definition"]?.ToObject<DataSourceDefinition>()
        };

        private static object FromDataSource(DataSource source) => new
        {
            source.Name,
            Reference = (source.Item as DataSourceReference)?.Reference,
            Definition = source.Item as DataSourceDefinition
        };
    }

    public class ServerInfoHeader
    {
        public string ReportServerVersionNumber { get; set; }

        public string ReportServerEdition { get; set; }
    }

    public class CatalogItem
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public string TypeName { get; set; }
    }

    public class Property
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class Warning
    {
        public string Code { get; set; }

        public string Severity { get; set; }

        public string ObjectName { get; set; }

        public string ObjectType { get; set; }

        public string Message { get; set; }
    }

    public class DataSource
    {
        public string Name { get; set; }

        public DataSourceDefinitionOrReference Item { get; set; }
    }

    public class DataSourceDefinitionOrReference
    {
    }

    public class DataSourceReference : DataSourceDefinitionOrReference
    {
        public string Reference { get; set; }
    }

    public class DataSourceDefinition : DataSourceDefinitionOrReference
    {
        public string Extension { get; set; }

        public string ConnectString { get; set; }

        public bool WindowsCredentials { get; set; }

        public CredentialRetrievalEnum CredentialRetrieval { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }

    public enum CredentialRetrievalEnum
    {
        Prompt,
        Store,
        Integrated,
        None
    }

    /// <summary>A cache refresh plan's state, named by 101's GetCacheRefreshPlanPropertiesCompletedEventArgs.</summary>
    public class CacheRefreshPlanState
    {
        public bool MissingParameterValue { get; set; }

        public bool InvalidParameterValue { get; set; }
    }

    public class ParameterValue
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string Label { get; set; }
    }
}
