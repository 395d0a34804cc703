using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    public record VITreeItem : IDataSetItem
    {
        public long? MonitorEntityId { get; set; }
        public int ReporterObjectId { get; set; }
        public int ObjectTypeId { get; set; }
        /// <summary>
        /// Parent id and type are plain ints, so a root node still carries some value here.
        /// </summary>
        public int ParentObjectId { get; set; }
        public int ParentTypeId { get; set; }
        public int TreeLevel { get; set; }
        /// <summary>
        /// ObjectPath and TypePath are non-nullable strings without initializers, so
        /// deserialization can still leave them null.
        /// </summary>
        public string ObjectPath { get; set; }
        public string TypePath { get; set; }
        public int RootId { get; set; }
        /// <summary>
        /// только для EvteTo
        /// Для объектов выполняемых в рамках задачи Discovery
        /// Дает возможность поиска всех объектов, которые обнаружены в рамках одного vCenter (этот тот vcenter, на котором

        /// и сам объект обнаружен) 
        /// </summary>
        public int? VcRootId { get; set; }
    }
}
