/*
 * Holds two reports. ConfigurationReport draws the part's tree on one page. ParentsRetriever first
 * places the ancestors of each root; RecursiveCreateReport then places each node with a connector
 * to its parent. Compute resources expand into templates, VMs and nested pools. A virtual center
 * with no children throws EmptyInfrastructureException, and the whole page is replaced by a
 * placeholder. ServiceTypesReport reads every connector row and draws type-to-type diagrams: one
 * page per listed type plus a main page added last.
 */
using DataSets;
using System;
using System.Collections.Generic;
using System.Data;
using VisioReport;
using VisioReport.VISplitting;
using static VisioReport.DataSetUtils_Visio;

namespace VisioReport
{
	class ConfigurationReport : VisioReport<DataSetSource>
	{
		#region Constants

		public const string LegendFileName = "Configuration.jpg";

		#endregion

		/// <summary>
		/// Child types followed when descending from a root pool into nested pools, folders and
		/// vApps.
		/// </summary>
		private List<VIObjectType> PoolTypes = new List<VIObjectType>(new VIObjectType[]
        {
            VIObjectType.VIResourcePool, VIObjectType.VIFolder, VIObjectType.VIVirtualApp
        });

		public ConfigurationReport(DataSetSource source, string reportName, string fileName)
			: base(source, reportName, fileName)
		{ }

		public override bool IsFree { get { return true; } }

		protected override void Create(DataSetSource source, VisioDocument document)
		{
			ReportPage page = CreateEmptyPage("EvteTo Configuration", "compact_tree", LegendFileName);

			ParentsRetriever parentsRetriever = new ParentsRetriever(page);

			try
			{
				foreach (ITreeNode node in source.ViPart.Roots)
				{
					VisioObjInfo parent = parentsRetriever.Retrieve(node);

					RecursiveCreateReport(page, node, parent);
				}
			}
			catch (EmptyInfrastructureException)
			{
				// Everything drawn on the old page before the throw is discarded along with it.
				page = CreateUnavailablePage("EvteTo Configuration", "No data available");
			}


			document.Pages.Add(page);
		}

		#region Private methods

		/// <summary>
		/// One VM is drawn as a plain object linked to parent. Two or more go into a single group:
		/// three VMs under "h1" become members of "vm-block-h1" with one BlockConnector from "h1".
		/// In the group branch parent.Key is read, so parent must not be null there.
		/// </summary>
		void AddVMsToPage(ReportPage page, List<DataSetVi.DataTableObjectsRow> vm_rows, VisioObjInfo parent)
		{
			if (vm_rows == null || vm_rows.Count == 0) return;

			if (vm_rows.Count == 1)
			{
				AddObjectToPageWithConnector(page, vm_rows[0], parent);
			}
			else // more that 1 VM
			{
				// Create block key
				string blockKey = "vm-block-" + parent.Key;

				foreach (DataSetVi.DataTableObjectsRow obj in vm_rows)
				{
					VisioObjInfo visObj = ReadObject(obj, page);

					page.AddVisioObjectInfo(blockKey, visObj);
				}

				VisioConnectorInfo connInfo = new VisioConnectorInfo(
					parent.Key,
					blockKey,
					"BlockConnector");

				page.AddVisioConnector(connInfo, false);
			}
		}

		private static VisioObjInfo ReadObject(DataSetVi.DataTableObjectsRow objRow, ReportPage page)
		{
			InfrastructureCreatorRules creatorRules = new InfrastructureCreatorRules(page);

			VisioObjInfo visObjInfo = DataSetUtils_Visio.ReadVisioObject(objRow, creatorRules);

			return visObjInfo;
		}

		private void ExportVMs(
			ReportPage page,
			DataSetVi.DataTableObjectsRow exportFrom,
			VisioObjInfo parent)
		{
			if (Shared.Instance.ReportsConfig.ShowVMs)
			{
				List<DataSetVi.DataTableObjectsRow> vm_rows =
					DataSetUtils.GetChildObjects(exportFrom, VIObjectType.VIVirtualMachine.ToString());

				AddVMsToPage(page, vm_rows, parent);
			}
		}

		/// <summary>
		/// Returns an empty list when ShowVMs is off or the row is neither a cluster nor a host. A
		/// cluster gathers the results of its host children. A host keeps VM children whose first
		/// Configuration-type property equals "true" or "yes" in any case.
		/// </summary>
		private List<DataSetVi.DataTableObjectsRow> GetTemplates(DataSetVi.DataTableObjectsRow computeResource)
		{
			string[] trueVals = new string[] { "true", "yes" };
			List<DataSetVi.DataTableObjectsRow> templates = new List<DataSetVi.DataTableObjectsRow>();

			if (Shared.Instance.ReportsConfig.ShowVMs)
			{
				if (computeResource.Type == VIObjectType.VIClusterComputeResource.ToString())
				{
					DataSetUtils.for_each_child(computeResource,
						delegate (DataRow row)
						{
							DataSetVi.DataTableObjectsRow objRow = (DataSetVi.DataTableObjectsRow)row;

							if (objRow.Type == VIObjectType.HostSystem.ToString())
								templates.AddRange(GetTemplates(objRow));

							return true;
						});

					return templates;
				}

				else if (computeResource.Type == VIObjectType.HostSystem.ToString())
				{
					DataSetUtils.for_each_child(computeResource,
						delegate (DataRow row)
						{
							DataSetVi.DataTableObjectsRow objRow = (DataSetVi.DataTableObjectsRow)row;

							if (objRow.Type != VIObjectType.VIVirtualMachine.ToString())
								return true;

							foreach (DataSetVi.DataTablePropertiesRow propRow in objRow.GetDataTablePropertiesRows())
							{
								DataSetViProp viProp = Shared.Instance.PropGetter.GetViPropByPropRow(propRow);

								if (viProp != null && viProp.Typ == VIPropType.Configuration)
								{
									CaseInsensitiveMatcher matcher = new CaseInsensitiveMatcher(propRow.Value);

									// Both outcomes break, so only the first Configuration
									// property decides: "YES" keeps the VM, while "no" drops it
									// even if a later property would match.
									if (!Array.Exists<string>(trueVals, matcher.Match))
										break;

									templates.Add(objRow);

									break;
								}
							}

							return true;
						});
				}
			}

			return templates;
		}

		private class CaseInsensitiveMatcher
		{
			string m_ValToMatch;

			public CaseInsensitiveMatcher(string valToMatch)
			{
				m_ValToMatch = valToMatch;
			}

			public bool Match(string val)
			{
				return string.Equals(val, m_ValToMatch, StringComparison.CurrentCultureIgnoreCase);
			}
		}

		/// <summary>
		/// The resource is drawn first, so templates, VMs and pools can connect to it. Without a
		/// root pool, VMs are taken straight from the compute resource and no pool subtree is
		/// drawn.
		/// </summary>
		private void ExportComputeResource(
			ReportPage page,
			DataSetVi.DataTableObjectsRow computeResource,
			VisioObjInfo parent)
		{
			VisioObjInfo computeResourceObj = AddObjectToPageWithConnector(page, computeResource, parent);

			var templates = GetTemplates(computeResource);

			AddVMsToPage(page, templates, computeResourceObj);

			DataSetVi.DataTableObjectsRow ResourceRootPool = GetRootResourcePool(computeResource);

			if (ResourceRootPool != null)
				ExportVMs(page, ResourceRootPool, computeResourceObj);
			else
			{
				ExportVMs(page, computeResource, computeResourceObj);
				return;
			}

			foreach (var pool in DataSetUtils.GetChildObjects(
				ResourceRootPool,
				PoolTypes.ToArray()))
			{
				ExportResourcePools(
					page,
					pool,
					computeResourceObj);
			}
		}

		/// <summary>
		/// The loop does not break, so the last child pool valued "Resources" wins. If there is
		/// none, the first folder child is used, and null is returned when neither exists.
		/// </summary>
		private static DataSetVi.DataTableObjectsRow GetRootResourcePool(DataSetVi.DataTableObjectsRow computeResource)
		{
			var resourcePools = DataSetUtils.GetChildObjects(computeResource, VIObjectType.VIResourcePool.ToString());

			DataSetVi.DataTableObjectsRow resourcePool = null;

			foreach (DataSetVi.DataTableObjectsRow objRow in resourcePools)
			{
				if (objRow.Value == "Resources")
				{
					resourcePool = objRow;
				}
			}

			if (resourcePool == null)
			{
				var resourceFolders = DataSetUtils.GetChildObjects(computeResource, VIObjectType.VIFolder.ToString());

				if (resourceFolders.Count > 0)
				{
					resourcePool = resourceFolders[0];
				}
			}

			return resourcePool;
		}

		/// <summary>
		/// Draws the pool, then its VMs, then recurses depth-first into its pool, folder and vApp
		/// children, each connected to this pool.
		/// </summary>
		private void ExportResourcePools(
			ReportPage page,
			DataSetVi.DataTableObjectsRow resourcePool,
			VisioObjInfo parent)
		{
			VisioObjInfo visObjInfo = AddObjectToPageWithConnector(page, resourcePool, parent);

			ExportVMs(page, resourcePool, visObjInfo);

			foreach (var pool in DataSetUtils.GetChildObjects(
				resourcePool,
				PoolTypes.ToArray()))
			{
				ExportResourcePools(
					page,
					pool,
					visObjInfo);
			}
		}

		/// <summary>
		/// When parent is null, the object is added with no connector; this is how roots with no
		/// drawn ancestor appear.
		/// </summary>
		private static VisioObjInfo AddObjectToPageWithConnector(
			ReportPage page,
			DataSetVi.DataTableObjectsRow objRow,
			VisioObjInfo parent)
		{
			VisioObjInfo visObj = ReadObject(objRow, page);

			page.AddVisioObjectInfo(visObj);

			if (parent != null)
				AddConnector(page, parent, visObj);

			return visObj;
		}

		static void AddConnector(ReportPage page, VisioObjInfo parent, VisioObjInfo visObj)
		{
			// The connector type is the two shape types concatenated, parent first.
			VisioConnectorInfo connInfo =
				new VisioConnectorInfo(parent.Key, visObj.Key, parent.Type + visObj.Type);

			page.AddVisioConnector(connInfo, false);
		}

		/// <summary>
		/// Members of a FakeTreeNode are each exported as compute resources under the given parent.
		/// A cluster node is exported the same way, and its tree children are not visited. Other VI
		/// nodes are drawn, connected and recursed into, with the new object as parent.
		/// </summary>
		private void RecursiveCreateReport(ReportPage mainPage, ITreeNode node, VisioObjInfo parent)
		{
			{
				FakeTreeNode fakeNode = node as FakeTreeNode;

				if (fakeNode != null)
				{
					foreach (DataSetVi.DataTableObjectsRow row in node.Members)
					{
						ExportComputeResource(mainPage, row, parent);
					}
				}
			}

			VITreeNode vitn = node as VITreeNode;

			if (vitn != null)
			{
				if (vitn.VIType == VIObjectType.VIClusterComputeResource)
				{
					ExportComputeResource(mainPage, vitn.ViObject, parent);
				}
				else
				{
					// Raised only for a virtual center without children; the caller turns it into
					// the "No data available" page.
					if (vitn.VIType == VIObjectType.VIVirtualCenter && !vitn.HasChilds)
						throw new EmptyInfrastructureException();

					VisioObjInfo newRing = DataSetUtils_Visio.ReadVisioObject(vitn.ViObject);
					mainPage.AddVisioObjectInfo(newRing);

					if (parent != null)
					{
						VisioConnectorInfo connInfo = new VisioConnectorInfo(
							parent.Key,
							newRing.Key,
							parent.Type + newRing.Type);

						mainPage.AddVisioConnector(connInfo, false);
					}

					if (vitn.HasChilds)
					{
						foreach (ITreeNode child in vitn.ChildNodes.Values)
						{
							RecursiveCreateReport(mainPage, child, newRing);
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws the ancestor chain above a root until it reaches a virtual center or datacenter,
		/// which yields null so the chain has no connector above it. Each drawn ancestor is stored
		/// in m_Retrieved, so a later lookup of the same key returns it without drawing it again.
		/// </summary>
		private class ParentsRetriever 
		{
			private ReportPage m_ReportPage;
			private Dictionary<string, VisioObjInfo> m_Retrieved = new Dictionary<string, VisioObjInfo>();

			public ParentsRetriever(ReportPage reportPage)
			{
				m_ReportPage = reportPage;
			}

			bool is_VC_Or_VI(ITreeNode node)
			{
				VITreeNode vitn = node as VITreeNode;

				if (vitn != null)
				{
					if (vitn.VIType == VIObjectType.VIVirtualCenter)
						return true;
					if (vitn.VIType == VIObjectType.VIDatacenter)
						return true;
				}

				return false;
			}

			public VisioObjInfo Retrieve(ITreeNode node)
			{
				ITreeNode pn = node.ParentNode;

				if (pn != null)
				{
					if (is_VC_Or_VI(pn))
						return null;

					if (!m_Retrieved.ContainsKey(pn.Key))
					{
						VisioObjInfo parent = Retrieve(pn);

						VITreeNode vitn = pn as VITreeNode;

						// A parent that is not a VI node is not drawn; its own retrieved ancestor
						// is passed through instead.
						if (vitn == null)
						{
							return parent;
						}

						VisioObjInfo newRing = DataSetUtils_Visio.ReadVisioObject(vitn.ViObject);
						m_ReportPage.AddVisioObjectInfo(newRing);

						if (parent != null)
						{
							VisioConnectorInfo connInfo = new VisioConnectorInfo(
								parent.Key,
								newRing.Key,
								parent.Type + newRing.Type);

							m_ReportPage.AddVisioConnector(connInfo, false);
						}

						m_Retrieved.Add(newRing.Key, newRing);
					}

					return m_Retrieved[pn.Key];
				}

				return null;
			}
		}

		private class EmptyInfrastructureException : Exception
		{
			const string MSG = "No data available for EvteTo Infrastructure report";

			public EmptyInfrastructureException() : base(MSG)
			{
			}
		}

		#endregion
	}

	/// <summary>
	/// For each of the four listed types, builds a page of type-to-type edges from connectors whose
	/// two ends have different types. Edges where both ends are listed types go to the main page.
	/// Edges where neither end is listed, or where one end is the current type, go to that type's
	/// page.
	/// </summary>
	class ServiceTypesReport : VisioReport<DataSetVi>
	{
		public override bool IsFree { get { return true; } }

		List<VIObjectType> m_PageTypes = new List<VIObjectType>(new VIObjectType[]
		{
			VIObjectType.VIComputeResource,
			VIObjectType.VIClusterComputeResource,
			VIObjectType.HostSystem,
			VIObjectType.VIVirtualMachine
		});

		public ServiceTypesReport(DataSetVi source, string reportName, string fileName)
			: base(source, reportName, fileName)
		{ }

		protected override void Create(DataSetVi source, VisioDocument document)
		{
			ReportPage page = new ReportPage("Main Page", null);

			foreach (VIObjectType t in m_PageTypes)
			{
				ReportPage current_page = new ReportPage(t.ToString(), null);

				SortedList<string, string> childTypes = new SortedList<string, string>();

				foreach (DataRow objRow in source.DataTableConnectors.Rows)
				{
					DataSetVi.DataTableConnectorsRow conRow = (DataSetVi.DataTableConnectorsRow)objRow;

					if (!childTypes.ContainsKey(conRow.Type))
					{
						DataSetVi.DataTableObjectsRow parObjRow = DataSetUtils.GetObjectRowFromDataSet(source, conRow.Key);

						DataSetVi.DataTableObjectsRow childObjRow = DataSetUtils.GetObjectRowFromDataSet(source, conRow.ChildKey);

						if (parObjRow.Type != childObjRow.Type)
						{
							VIObjectType parObjType = DataSetUtils.GetViObjectType(parObjRow);
							VIObjectType childObjType = DataSetUtils.GetViObjectType(childObjRow);

							if (m_PageTypes.Contains(parObjType) && m_PageTypes.Contains(childObjType))
							{
								AddToPage(page, conRow, parObjRow, childObjRow);
							}
							else if (!m_PageTypes.Contains(parObjType) && !m_PageTypes.Contains(childObjType) ||
								t == parObjType || 
								t == childObjType)
							{
								AddToPage(current_page, conRow, parObjRow, childObjRow);
							}
						}
					}
				}

				document.Pages.Add(current_page);
			}


			document.Pages.Add(page);
		}

		private static void AddToPage(ReportPage repPage, DataSetVi.DataTableConnectorsRow connRow,
		DataSetVi.DataTableObjectsRow parObjRow, DataSetVi.DataTableObjectsRow childObjRow)
		{
			// One box per type string, used as key, shape and caption; the check keeps repeated
			// connectors from adding duplicate boxes, while the connector itself is always added.
			if (!repPage.IsContainsObjInfo(parObjRow.Type, parObjRow.Type))
			{
				VisioObjInfo visObjInfo = new VisioObjInfo(parObjRow.Type, parObjRow.Type)
				{
					Caption = parObjRow.Type
				};

				repPage.AddVisioObjectInfo(visObjInfo);
			}

			if (!repPage.IsContainsObjInfo(childObjRow.Type, childObjRow.Type))
			{
				VisioObjInfo visObjInfo = new VisioObjInfo(childObjRow.Type, childObjRow.Type)
				{
					Caption = childObjRow.Type
				};

				repPage.AddVisioObjectInfo(visObjInfo);
			}

			VisioConnectorInfo visObjConnInfo = new VisioConnectorInfo(parObjRow.Type, childObjRow.Type, connRow.Type);

			repPage.AddVisioConnector(visObjConnInfo, false);
		}
	}
}
