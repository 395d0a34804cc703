/*
 * Builds one Visio page from a single report row by reading that row's type rows in order. Non-VM
 * objects and connectors are placed on the page as they are read. VM object rows and VM connector
 * rows are only collected into the two list fields during that loop. Only when the ShowVMs setting
 * is on are they placed afterwards, either standalone or grouped into "vm-block-" boxes under
 * their parent. Create must set mDataSetVi before building the page, because the connector creator
 * rules receive it.
 */
using DataSets;
using System.Collections.Generic;
using System.Data;
using VisioReport;
using VisioReport.VISplitting;
using static VisioReport.DataSetUtils_Visio;

namespace VisioReport
{
	/// <summary>
	/// Pairs the base data set and part with the report row whose type rows feed the infrastructure
	/// page.
	/// </summary>
	class InfrastructureSource : VisioReport.DataSetSource
	{
		#region Properties and indexers

		DataSetVi.DataTableReportsRow m_ReportRow;
		public DataSetVi.DataTableReportsRow ReportRow
		{
			get { return m_ReportRow; }
		}

		#endregion

		#region Constructors

		public InfrastructureSource(DataSetVi dsVi, ViPart viPart, DataSetVi.DataTableReportsRow reportRow)
			: base(dsVi, viPart)
		{
			this.m_ReportRow = reportRow;
		}

		#endregion
	}

	class InfrastructureReport : VisioReport<InfrastructureSource>
	{
		#region Properties and indexers

		private DataSetVi mDataSetVi;

		//not free
		public override bool IsFree { get { return false; } }

		#endregion

		#region Fields

		/// <summary>
		/// Filled by ReadConnectors while types are scanned and consumed only after the scan, when
		/// VM blocks are built.
		/// </summary>
		private List<DataSetVi.DataTableConnectorsRow> m_VmConnectors = new List<DataSetVi.DataTableConnectorsRow>();
		/// <summary>
		/// VM object rows deferred by ReadObjects so they can be placed standalone or inside a
		/// block once all connectors are known.
		/// </summary>
		private List<DataSetVi.DataTableObjectsRow> m_VMs = new List<DataSetVi.DataTableObjectsRow>();

		#endregion

		#region Constructors

		public InfrastructureReport(InfrastructureSource source, string reportName, string fileName)
			: base(source, reportName, fileName)
		{
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Rows that fail the split check are skipped, and so are rows for which the creator
		/// returns null.
		/// </summary>
		private void ReadVisioConnectors(DataRow[] rows, ReportPage page)
		{
			foreach (DataSetVi.DataTableConnectorsRow row in rows)
			{
				if (SplitEngine.IsConnectorInPart())
				{
					VisioConnectorInfo vconn = VisioConnectorInfoCreator.DoWork(row, new InfrastructureVMsConnectorCreatorRules(mDataSetVi));
					if (vconn != null)
					{
						page.AddVisioConnector(vconn, false);
					}
				}
			}
		}

		private void ReadVisioTypeIds(DataSetVi.DataTableTypesRow[] TypeIds, ReportPage page)
		{
			Shared.Instance.UserNotificator.AddLog("Reading infrastructure objects (" + page.Name + " page )");

			int part = 0, amount = 0;

			foreach (DataSetVi.DataTableTypesRow type_row in TypeIds)
			{
				// The progress rate uses the total type count and the number already read; amount
				// is incremented after reading, so the first call passes 0.
				part = ReportPage.IncrementRate(TypeIds.Length, amount, part);



				ReadObjects(page, type_row);
				ReadConnectors(page, type_row);

				amount++;
			}

			// Show vms
			bool bShowVms = Shared.Instance.ReportsConfig.ShowVMs;
			if (bShowVms)
			{
				Dictionary<string, string> vm2cb = new Dictionary<string, string>();
				List<string> addedBlk = new List<string>();

				// Key is the parent and ChildKey is the VM. Each distinct parent gets exactly one
				// connector to its "vm-block-" box, typed by the first row seen for it.
				foreach (DataSetVi.DataTableConnectorsRow row in m_VmConnectors)
				{
					if (SplitEngine.IsConnectorInPart())
					{
						if (!addedBlk.Contains(row.Key))
						{
							addedBlk.Add(row.Key);

							string vmsBlockKey = "vm-block-" + row.Key;
							VisioConnectorInfo vci = new VisioConnectorInfo(row.Key, vmsBlockKey, row.Type);

							page.AddVisioConnector(vci, false);
						}

						// If a VM is linked to several parents, the last row wins: (H1→V1) then
						// (H2→V1) leaves V1 mapped to H2.
						if (!vm2cb.ContainsKey(row.ChildKey))
						{
							vm2cb.Add(row.ChildKey, row.Key);
						}
						else
						{
							vm2cb[row.ChildKey] = row.Key;
						}
					}
				}


				InfrastructureCreatorRules creatorRules = new InfrastructureCreatorRules(page);

				foreach (DataSetVi.DataTableObjectsRow row in m_VMs)
				{
					if (SplitEngine.IsObjectInPart())
					{
						// VMs with no connector are placed alone; the rest join the block whose
						// key must equal the connector target built above.
						if (!vm2cb.ContainsKey(row.Key))
						{
							ReadVisioObject(row, page);
						}
						else
						{
							string vmsBlockKey = "vm-block-" + vm2cb[row.Key];

							VisioObjInfo visObjInfo = ReadVisioObject(row, creatorRules);

							page.AddVisioObjectInfo(vmsBlockKey, visObjInfo);
						}
					}
				}
			}

			return;

		}

		private void ReadConnectors(ReportPage page, DataSetVi.DataTableTypesRow type_row)
		{
			DataSetVi.DataTableConnectorsRow[] connectors = type_row.GetDataTableConnectorsRows();

			if (connectors == null || connectors.Length == 0)
				return;

			// Only the first connector's Type is checked, by substring, and the whole array is
			// then treated as VM connectors.
			if (connectors[0].Type.Contains(VIObjectType.VIVirtualMachine.ToString()))
			{
				m_VmConnectors.AddRange(connectors);
				return;
			}

			{
				DataRow[] rows = connectors;

				this.ReadVisioConnectors(rows, page);
			}
		}

		/// <summary>
		/// Exact, case-sensitive comparison of the row's Value with the literal.
		/// </summary>
		private static bool matchBLDCLSTRIBM(DataSetVi.DataTableObjectsRow obj)
		{
			return obj.Value == "BLDCLSTRIBM";
		}

		private void ReadObjects(ReportPage page, DataSetVi.DataTableTypesRow type_row)
		{
			DataSetVi.DataTableObjectsRow[] objects = type_row.GetDataTableObjectsRows();

			if (objects == null || objects.Length == 0)
				return;

			// Unlike connectors, objects use exact equality on the first row's Type to divert the
			// whole array into m_VMs.
			if (objects[0].Type == VIObjectType.VIVirtualMachine.ToString())
			{
				m_VMs.AddRange(objects);
				return;
			}

			{
				DataRow[] rows = objects;

				DataSetUtils_Visio.ReadVisioObjects(rows, page);
			}

		}

		#endregion

		#region Protected methods

		protected ReportPage CreateInfrastructurePage(DataSetVi.DataTableReportsRow report_row)
		{
			ReportPage page = CreateEmptyPage(report_row);

			DataSetVi.DataTableTypesRow[] TypeIds = report_row.GetDataTableTypesRows();

			ReadVisioTypeIds(TypeIds, page);

			return page;
		}

		/// <summary>
		/// No legend file is passed, and the title is built by SetCaption as "{ReportsCaption}:
		/// {Label}".
		/// </summary>
		protected ReportPage CreateEmptyPage(DataSetVi.DataTableReportsRow rep_row)
		{
			ReportPage page = new ReportPage(rep_row.Label, null);

			SetCaption(rep_row, page);

			page.LayoutStyle = "compact_tree";

			return page;
		}

		protected static void SetCaption(DataSetVi.DataTableReportsRow rep_row, ReportPage page)
		{
			page.PageTitle = string.Format(
				"{0}: {1}",
				Shared.Instance.ReportsConfig.ReportsCaption,
				rep_row.Label);
		}

		#endregion


		/// <summary>
		/// The data set is stored first because ReadVisioConnectors hands it to the connector
		/// creator rules.
		/// </summary>
		protected override void Create(InfrastructureSource source, VisioDocument document)
		{
			this.mDataSetVi = source.DsVi;

			ReportPage page = this.CreateInfrastructurePage(source.ReportRow);

			document.Pages.Add(page);
		}
	}

}
