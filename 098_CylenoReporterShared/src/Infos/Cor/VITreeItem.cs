/*
 * One node of an object tree: the object's and its parent's ids and type ids, its tree level, two
 * path strings, the root id, and nullable ids.
 */
using System;
namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public class VITreeItem
    {
        public Int64? MonitorEntityId { get; set; }
        public int ReporterObjectId { get; set; }
        public byte ObjectTypeId { get; set; }
        public int ParentObjectId { get; set; }
        public byte ParentTypeId { get; set; }
        public Int16 TreeLevel { get; set; }
        public string ObjectPath { get; set; }
        public string TypePath { get; set; }
        public int RootId { get; set; }
        public int? VcRootId { get; set; }
    }
}
