using System.Collections.Generic;
using System.Linq;
using DataSets;
using VisioReport.VISplitting;

namespace VisioReport
{
    /// <summary>The data of a Visio report: the VI data set and the part of its infrastructure a document shows.</summary>
    public class DataSetSource
    {
        public DataSetSource(DataSetVi dsVi, ViPart viPart)
        {
            DsVi = dsVi;
            ViPart = viPart;
        }

        public DataSetVi DsVi { get; }
        public ViPart ViPart { get; }
    }

    /// <summary>A connector type: the parent object type followed by the child's.</summary>
    public class VIConnType
    {
        public VIObjectType mParentTyp;
        public VIObjectType mChildTyp;

        public VIConnType(VIObjectType parentTyp, VIObjectType childTyp)
        {
            mParentTyp = parentTyp;
            mChildTyp = childTyp;
        }
    }

    /// <summary>Connector rows of one kind.</summary>
    public class VIConnectors
    {
        private readonly List<DataSetVi.DataTableConnectorsRow> _connectors = new List<DataSetVi.DataTableConnectorsRow>();

        public IEnumerable<DataSetVi.DataTableConnectorsRow> Connectors => _connectors;

        public void AddConnector(DataSetVi.DataTableConnectorsRow row) => _connectors.Add(row);
    }

    /// <summary>Object rows of one type.</summary>
    public class VIObjects
    {
        private readonly List<DataSetVi.DataTableObjectsRow> _objects = new List<DataSetVi.DataTableObjectsRow>();

        public IEnumerable<DataSetVi.DataTableObjectsRow> Objects => _objects;

        public void AddObject(DataSetVi.DataTableObjectsRow row) => _objects.Add(row);
    }

    /// <summary>Reads the connector rows of the types a subclass asks for, grouped by type.</summary>
    public abstract class DSConnectorRetriever
    {
        protected Dictionary<string, VIConnectors> m_ConnectorsByTypes = new Dictionary<string, VIConnectors>();

        protected abstract IEnumerable<string> TypesToRetrieve { get; }

        protected void doRetrieve(DataSetVi dsVi)
        {
            var types = new HashSet<string>(TypesToRetrieve);
            foreach (var row in dsVi.DataTableConnectors.Where(r => types.Contains(r.Type)))
            {
                if (!m_ConnectorsByTypes.TryGetValue(row.Type, out var connectors))
                {
                    m_ConnectorsByTypes.Add(row.Type, connectors = new VIConnectors());
                }
                connectors.AddConnector(row);
            }
        }
    }

    /// <summary>Reads the object rows of the types a subclass asks for, grouped by type.</summary>
    public abstract class DSObjectsRetriever
    {
        protected Dictionary<string, VIObjects> m_ObjectsByTypes = new Dictionary<string, VIObjects>();

        protected abstract IEnumerable<string> TypesToRetrieve { get; }

        public bool IsEmpty => m_ObjectsByTypes.Count == 0;

        protected void doRetrieve(DataSetVi dsVi)
        {
            var types = new HashSet<string>(TypesToRetrieve);
            foreach (var row in dsVi.DataTableObjects.Where(r => types.Contains(r.Type)))
            {
                if (!m_ObjectsByTypes.TryGetValue(row.Type, out var objects))
                {
                    m_ObjectsByTypes.Add(row.Type, objects = new VIObjects());
                }
                objects.AddObject(row);
            }
        }
    }

    /// <summary>A connector row as the parent and child object rows it joins.</summary>
    public class Edge
    {
        public DataSetVi.DataTableObjectsRow m_Parent;
        public DataSetVi.DataTableObjectsRow m_Child;

        public DataSetVi.DataTableObjectsRow Parent => m_Parent;
        public DataSetVi.DataTableObjectsRow Child => m_Child;

        public static Edge Create(DataSetVi.DataTableConnectorsRow connector)
        {
            var objects = ((DataSetVi)connector.Table.DataSet).DataTableObjects;
            return new Edge { m_Parent = objects.FindByKey(connector.Key), m_Child = objects.FindByKey(connector.ChildKey) };
        }
    }

    /// <summary>The report's root object.</summary>
    public class RootObject
    {
        public RootObject(DataSetVi.DataTableObjectsRow objectRow)
        {
            ObjectRow = objectRow;
        }

        public DataSetVi.DataTableObjectsRow ObjectRow { get; }
    }
}
