/////////// Simple vi report index is like document
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.IO;
using DataSets;
using VisioReport.VISplitting;

namespace VisioReport
{
	/// <summary>
	/// Pairs a caption with dataset parts; a shape gets a link with this caption for each part
	/// whose Roots include the shape's tree node.
	/// </summary>
	internal class IndexLinkDefinition
	{
		private string m_LinkCaption;
		private List<ViPart> m_DatasetParts;
		public string LinkCaption
		{
			get
			{
				return m_LinkCaption;
			}
		}
		public List<ViPart> DatasetParts
		{
			get
			{
				return m_DatasetParts;
			}
		}
		public IndexLinkDefinition(string linkCaption, List<ViPart> datasetParts)
		{
			m_LinkCaption = linkCaption;
			m_DatasetParts = datasetParts;
		}
	}

	/// <summary>
	/// Caption and path of a link that Create attaches to the root object.
	/// </summary>
	internal class SimpleLinkDefinition
	{
		private string m_Caption;
		private string m_Path;
		public string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value; }
		}
		public string Path
		{
			get { return m_Path; }
			set { m_Path = value; }
		}
		public SimpleLinkDefinition(string caption, string path)
		{
			m_Caption = caption;
			m_Path = path;
		}
	}

	/// <summary>
	/// Inputs of IndexReport: the tree root, the dataset and two kinds of link definitions. Only
	/// the dataset is checked for null.
	/// </summary>
	internal class IndexSource
	{
		private ITreeNode m_Root;
		private DataSets.DataSetVi m_DsVi;
		/// <summary>
		/// Only the values are read by IndexReport.Create; the keys are not used there.
		/// </summary>
		private Dictionary<string, IndexLinkDefinition> m_LinkDefinitions = new Dictionary<string, IndexLinkDefinition>();
		private List<SimpleLinkDefinition> m_SimpleLinkDefinitions = new List<SimpleLinkDefinition>();
		public ITreeNode Root
		{
			get { return m_Root; }
			set { m_Root = value; }
		}
		internal Dictionary<string, IndexLinkDefinition> LinkDefinitions
		{
			get { return m_LinkDefinitions; }
		}
		internal IEnumerable<SimpleLinkDefinition> SimpleLinkDefinitions
		{
			get { return m_SimpleLinkDefinitions; }
		}
		public void AddSimpleLink(string caption, string path)
		{
			m_SimpleLinkDefinitions.Add(new SimpleLinkDefinition(caption, path));
		}
		public IndexSource(ITreeNode root, DataSetVi dsVi)
		{
			if (dsVi == null)
				throw new System.ArgumentNullException("dsVi");
			m_DsVi = dsVi;
			m_Root = root;
		}

		public DataSetVi DsVi {
			get {
				return m_DsVi;
			}
		}
	}

	internal class IndexReport : VisioReport<IndexSource>
	{
		public const string ReportName = "Index";
		/// <summary>
		/// Collects dataset connectors of the four datacenter-to-HyperV types. doRetrieve fills
		/// m_ConnectorsByTypes, which Connectors flattens into a new list on each read.
		/// </summary>
		private class VI_HV_ConnectorRetriever : DSConnectorRetriever
		{
			public static VI_HV_ConnectorRetriever Create(DataSetVi dsVi)
			{
				var retriever = new VI_HV_ConnectorRetriever();
				retriever.doRetrieve(dsVi);
				return retriever;
			}
			protected override IEnumerable<string> TypesToRetrieve
			{
				get
				{
					// Each key is two enum names joined; for example, VmwDatacenter with
					// HyperVHostGroup gives VmwDatacenterHyperVHostGroup.
					return new string[]
					{
						(VIObjectType.VmwDatacenter.ToString() + VIObjectType.HyperVHostGroup.ToString()),
						(VIObjectType.VmwDatacenter.ToString() + VIObjectType.HyperVHostGroups.ToString()),
						(VIObjectType.VmwDatacenter.ToString() + VIObjectType.HyperVHostGroupsStorage.ToString()),
						(VIObjectType.VmwDatacenter.ToString() + VIObjectType.HyperVHostGroupStorage.ToString()),
					};
				}
			}
			public IEnumerable<DataSetVi.DataTableConnectorsRow> Connectors
			{
				get
				{
					var result = new List<DataSetVi.DataTableConnectorsRow>();
					foreach (var val in this.m_ConnectorsByTypes.Values)
					{
						result.AddRange(val.Connectors);
					}
					return result;
				}
			}
		}

		public IndexReport(IndexSource source, string fileName) : base(source, ReportName, fileName) { }

		public const string LegendFileName = "Index.jpg";
		public override bool IsFree
		{
			get
			{
				return true;
			}
		}

		protected override void Create(IndexSource source, VisioDocument document)
		{
			// Builds one compact_tree page. The tree is added recursively and simple links go on
			// the root node's first object. HyperV objects are connected from that object's key,
			// and the legend image is set before the page joins the document.
			var mainPage = new ReportPage(IndexReport.ReportName, null);
			mainPage.LayoutStyle = "compact_tree";
			var rootObj = RecursiveFillReportPage(mainPage, source.Root, source.LinkDefinitions.Values);
			AddSimpleLinks(source.SimpleLinkDefinitions, rootObj);
			AddHyperVObjects(mainPage, rootObj.Key, source.DsVi);
			mainPage.LegendFileName = IndexReport.LegendFileName;

			document.Pages.Add(mainPage);
		}

		private void AddSimpleLinks(IEnumerable<SimpleLinkDefinition> links, VisioObjInfo visObj)
		{
			foreach (var link in links)
			{
				visObj.AddHyperLinkToDocument(link.Caption, link.Path);
			}
		}

		private void AddLinkToObject(VisioObjInfo objInfo, ViPart dsPart, string caption)
		{
			// Only the file name of the part's report is kept, so the link carries no directory.
			var dsFileName = Path.GetFileName(dsPart.ReportFileName);
			objInfo.AddHyperLinkToDocument(caption, dsFileName);
		}

		private void AddLinkForDatasetPart(IEnumerable<VisioObjInfo> visObjInfos, ITreeNode node, ViPart dsPart, string linkName)
		{
			// Links are added only when this node is one of the part's roots; they then go to
			// every shape of the node.
			if (dsPart.Roots.Contains(node))
			{
				foreach (var visObjInfo in visObjInfos)
					AddLinkToObject(visObjInfo, dsPart, linkName);
			}
		}

		/// <summary>Creates visio shapes by info which contained in vi tree node</summary>
		private IEnumerable<VisioObjInfo> CreateVisioObject(ITreeNode node)
		{
			// A VITreeNode yields one object from its ViObject; any other node yields one object
			// per member row.
			var viNode = node as VITreeNode;
			if (viNode == null)
			{
				var resultLst = new List<VisioObjInfo>();
				foreach (DataSetVi.DataTableObjectsRow member in node.Members)
				{
					resultLst.Add(DataSetUtils_Visio.ReadVisioObject(member));
				}
				return resultLst;
			}
			return new VisioObjInfo[] {DataSetUtils_Visio.ReadVisioObject(viNode.ViObject)};
		}

		/// <summary>
		/// Recusively adds nodes with shapes to visio page
		/// </summary>
		private VisioObjInfo RecursiveFillReportPage(ReportPage mainPage, ITreeNode node, IEnumerable<IndexLinkDefinition> linkDefs)
		{
			IEnumerable<VisioObjInfo> visObjInfos = CreateVisioObject(node);
			// Except for a FakeTreeNode, every member row gets its own object, connected from each
			// of the node's objects with the ClusterComputeResourceHostSystem connector type.
			if (!(node is FakeTreeNode))
				foreach (DataSetVi.DataTableObjectsRow nodeMember in node.Members)
				{
					VisioObjInfo objInfo = DataSetUtils_Visio.ReadVisioObject(nodeMember);
					mainPage.AddVisioObjectInfo(objInfo);
					foreach (var visObjInfo in visObjInfos)
					{
						var connInfo = new VisioConnectorInfo(visObjInfo.Key, objInfo.Key, "ClusterComputeResourceHostSystem");
						mainPage.AddVisioConnector(connInfo, false);
					}
				}

			foreach (IndexLinkDefinition linkDef in linkDefs)
			{
				foreach (var dsPart in linkDef.DatasetParts)
					AddLinkForDatasetPart(visObjInfos, node, dsPart, linkDef.LinkCaption);
			}

			// The node's own objects are added after its members and links.
			foreach (VisioObjInfo visObjInfo in visObjInfos)
			{
				mainPage.AddVisioObjectInfo(visObjInfo);
			}

			if (node.ChildNodes != null)
			{
				foreach (ITreeNode childNode in node.ChildNodes.Values)
				{
					// A child that returns null gets no connector. Otherwise each of this node's
					// objects is connected to the child's first object with the StorageVirtualDisk
					// type.
					var chldObj = RecursiveFillReportPage(mainPage, childNode, linkDefs);
					if (chldObj == null)
						continue;
					var childVisKey = chldObj.Key;
					foreach (var visObjInfo in visObjInfos)
					{
						var connInfo = new VisioConnectorInfo(visObjInfo.Key, childVisKey, "StorageVirtualDisk");
						mainPage.AddVisioConnector(connInfo, false);
					}
				}
			}

			// Returns the first object, or null when the node produced none.
			foreach (VisioObjInfo visObjInfo in visObjInfos)
				return visObjInfo;
			return null;
		}

		private void AddHyperVObjects(ReportPage mainPage, string rootVisKey, DataSetVi dsVi)
		{
			var hvRetriever = HyperV_Configuration.HyperV_InfrastructureRetriever.Retrieve(dsVi);
			// Nothing is added when the dataset holds no HyperV infrastructure.
			if (hvRetriever.IsEmpty)
				return;
			var hvHostsCfg = HyperV_Configuration.HostsConfig.Create(hvRetriever, dsVi);
			var hvGroupsCfg = HyperV_Configuration.HostGroupConfig.Create(dsVi, hvRetriever.HostGroups);

			var relations = HyperV_Configuration.RetriveRelations(hvRetriever, hvHostsCfg, hvGroupsCfg);
			var objectsByKeys = HyperV_Configuration.SetSCVMMsToReportPage(hvRetriever, mainPage);
			var hostsByKeys = hvHostsCfg.SetToReportPage(null, mainPage);
			// SCVMM, host and group objects are merged by key; Dictionary.Add throws if two of
			// them share a key.
			foreach(var val in hostsByKeys)
				objectsByKeys.Add(val.Key, val.Value);
			var groupsByKeys = hvGroupsCfg.SetToReportPage(mainPage);
			foreach(var val in groupsByKeys)
			    objectsByKeys.Add(val.Key, val.Value);

			foreach(var rel in relations)
				mainPage.AddVisioConnector(rel, false);

			var connRetriever = VI_HV_ConnectorRetriever.Create(dsVi);
			foreach (var conn in connRetriever.Connectors)
			{
				VisioObjInfo objInfo;
				// Connectors whose child key maps to no placed object are skipped; the rest are
				// drawn from the root object.
				objectsByKeys.TryGetValue(conn.ChildKey, out objInfo);
				if (objInfo == null)
					continue;
				var connInfo = new VisioConnectorInfo(rootVisKey, objInfo.Key, conn.Type);
				mainPage.AddVisioConnector(connInfo, false);
			}
		}
		

	}
}
