/*
 * Turns rows of the DataSetVi objects and connectors tables into VisioObjInfo and
 * VisioConnectorInfo records for Visio report pages, and answers small questions about report ids
 * and options. VisioObjInfoCreator.DoWork runs a rules object's create predicates first. It then
 * builds the caption and the ordered property list, runs the rules' custom actions in array order,
 * and finally runs the global actions; each action may rewrite the shape Type or Key. Connectors
 * follow the same pattern through VisioConnectorInfoCreator and IVisioConnectorCreatorRules.
 * Network shapes are re-keyed to their MoRef property value, and network connector ends are
 * rewritten to the same value so they still meet. Several paths read ShowVMs or ShowLocalStorages
 * from Shared.Instance.ReportsConfig, so that config must be set before they run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Microsoft.Office.Interop.Visio;
using DataSetLib;
using DataSets;
using ReportWriters.Properties;
using Cyleno.Common;


namespace VisioReport
{
	public static class DataSetUtils_Visio
	{
    /// <summary>
    /// Types that count as networks. CheckForNetwork compares a row Type to each enum name with
    /// exact, case-sensitive string equality.
    /// </summary>
    public static readonly VIObjectType[] NetworkTypes =
        {
            VIObjectType.Network,
            VIObjectType.VSWDVPortGroup,
        };

    /// <summary>
    /// Shape type strings that count as a virtual machine. CheckForVM matches them with exact,
    /// case-sensitive equality.
    /// </summary>
    private static readonly string[] VmTypes =
      {
        VIObjItemShape.virtual_machine,
        VIObjItemShape.running_vm,
        VIObjItemShape.ProblemVM,
        VIObjItemShape.VirtualCenterPoweredOff,
        VIObjItemShape.VirtualCenterPoweredOn,
        VIObjItemShape.VirtualMachineNoNetwork
      };

    public const string Network_VLANID_Caption = "VLANID";

    /// <summary>
    /// Returns true only when sType equals one of the NetworkTypes names. For example, "Network"
    /// matches but "NetworkDisconnected" does not.
    /// </summary>
    private static bool CheckForNetwork(string sType)
    {
      foreach (VIObjectType a_type in NetworkTypes)
      {
        if (sType == a_type.ToString())
          return true;
      }
      return false;
    }

    /// <summary>
    /// Tests the info's current Type, which earlier custom actions may already have rewritten,
    /// rather than the row's type.
    /// </summary>
    public static bool CheckForVM(VisioObjInfo visObjInfo)
    {
      return CheckForVM(visObjInfo.Type);
    }
    /// <summary>
    /// sType.Equals is bound as the predicate, so a null sType throws NullReferenceException before
    /// the search starts.
    /// </summary>
    public static bool CheckForVM(string sType)
    {
      return (Array.Exists(VmTypes, sType.Equals));
    }

    #region VisioObjInfo Creator Rules

    /// <summary>
    /// Connector rules supply only custom actions, which VisioConnectorInfoCreator.DoWork applies
    /// in array order.
    /// </summary>
    public interface IVisioConnectorCreatorRules
    {
      VisioConnectorInfoCustomAction[] CustomActions { get; }
    }

    /// <summary>
    /// Connector rules for infrastructure pages. The single action rewrites network connector ends
    /// to MoRef values, matching the key rewrite done by InfrastructureCreatorRules on shapes.
    /// </summary>
    public class InfrastructureVMsConnectorCreatorRules : IVisioConnectorCreatorRules
    {
      private readonly PortGroupNetworkConnChecker _portGroupNetworkChecker;

      public InfrastructureVMsConnectorCreatorRules(DataSetVi dsVi)
      {
        _portGroupNetworkChecker = new PortGroupNetworkConnChecker(dsVi);
      }

      public virtual VisioConnectorInfoCustomAction[] CustomActions
      {
        get
        {
          // A new array is built on each read, but every delegate in it targets the one checker
          // created in the constructor.
          return new[]
            {
              new VisioConnectorInfoCustomAction(_portGroupNetworkChecker.ModifyConnectorsForNetworks),              
            };
        }
      }
    }

    /// <summary>
    /// Every create predicate must return true or no info is built. Custom actions then run in
    /// array order on the finished info.
    /// </summary>
    public interface IVisioObjCreatorRules
    {
      VisObjInfoCustomAction[] CustomActions { get; }
      VisObjInfoCreatePredicate[] CreatePredicates { get; }
    }
    /// <summary>
    /// Hyper-V rules have no create predicates, so every row yields an info, and only the
    /// power-state action is applied.
    /// </summary>
    public class HVInfrastructureCreatorRules : IVisioObjCreatorRules
    {
      #region IVisioObjCreatorRules Members

      public VisObjInfoCustomAction[] CustomActions
      {
        get
        {
          return new[]
            {
              new VisObjInfoCustomAction(PowerStateChecker.SetTypeByPowerState),
            };
        }
      }

      public VisObjInfoCreatePredicate[] CreatePredicates
      {
        get { return new VisObjInfoCreatePredicate[] { }; }
      }

      #endregion
    }

    /// <summary>
    /// Infrastructure rules. The create predicate and the key-rewriting action share one
    /// PortGroupNetworkObjChecker bound to the page.
    /// </summary>
    public class InfrastructureCreatorRules : IVisioObjCreatorRules
    {
      #region Constructors and Destructors

      public InfrastructureCreatorRules(ReportPage page)
      {
        mPortgroupNetworkChecker = new PortGroupNetworkObjChecker(page);
      }

      #endregion

      #region Interface Methods

      public virtual VisObjInfoCustomAction[] CustomActions
      {
        get
        {
          // Later actions see the Type written by earlier ones, so order decides which shape type
          // wins. SetVMTypeByNetworks overwrites a VM's Type outright, so anything placed before
          // it would be lost.
          return new[]
            {
              new VisObjInfoCustomAction(VMsNetworksChecker.SetVMTypeByNetworks),
              new VisObjInfoCustomAction(InaccessibleVMChecker.CheckForInaccessible),
              new VisObjInfoCustomAction(PowerStateChecker.SetTypeByPowerState),
              new VisObjInfoCustomAction(SetVAppState),
              new VisObjInfoCustomAction(mPortgroupNetworkChecker.ModifyObjectKeyForNetworks)
            };
        }
      }

      /// <summary>
      /// Acts only on VirtualApp infos. It scans the row's properties for the VirtualAppState
      /// report label with the exact value "started" and then switches the Type. Any other value
      /// leaves the Type unchanged.
      /// </summary>
      public void SetVAppState(VisioObjInfo visObjInfo, DataSetVi.DataTableObjectsRow objRow)
      {
        if (visObjInfo.Type != VIObjectType.VirtualApp.ToString())
          return;

        DataSetViProp appPowerStateProp = DataSetViProp.GetProp(VIPropType.VirtualAppState);

        foreach (DataSetVi.DataTablePropertiesRow propRow in objRow.GetDataTablePropertiesRows())
        {
          if (propRow.Label == appPowerStateProp.ReportName &&
              propRow.Value == "started")
          {
            visObjInfo.Type = "VirtualAppStarted";
            break;
          }
        }
      }

     /// <summary>
     /// Rejects a network row when a shape with the same MoRef and type is already on the page, so
     /// objects sharing a MoRef end up as one shape.
     /// </summary>
     public virtual VisObjInfoCreatePredicate[] CreatePredicates
      {
        get
        {
          return new[] {
                          new VisObjInfoCreatePredicate(mPortgroupNetworkChecker.CheckForCreate)
                       };
        }
      }
    #endregion

    /// <summary>
    /// Assigned once in the constructor and shared by the predicate and the key-rewriting action.
    /// </summary>
    private PortGroupNetworkObjChecker mPortgroupNetworkChecker;

  }
    #endregion

		/// <summary>
		/// VMKernel and ServiceConsole types (compared ignoring case) get fixed captions; every
		/// other type uses the row Value. Network rows also get a second line from the first
		/// property labelled vlanid in any case. For example, Value "VM Network" with vlanid 10
		/// becomes "VM Network\nVLANID: 10".
		/// </summary>
		public static string ReadObjectsCaption(DataSetVi.DataTableObjectsRow repObj)
		{
      string To_Return = string.Empty;

      if (String.Compare(repObj.Type, $"VMKernel", true)==0)
        To_Return = $"VMKernel";
      else if (String.Compare(repObj.Type, "ServiceConsole", true)==0)
        To_Return = "Service Console";
      else 
      {
        To_Return = repObj.Value;
			}
	  
	  // The whole type is compared ignoring case, so "network" gets the VLAN line but
	  // "NetworkDisconnected" does not.
	  if (String.Compare(repObj.Type, "Network", true) == 0)
	  {
		DataSetVi.DataTablePropertiesRow[] vlanRows = repObj.GetDataTablePropertiesRows();
		if (vlanRows != null) 
		{
			if (vlanRows.Length > 0) 
			{
	  			foreach (DataSetVi.DataTablePropertiesRow oProp in vlanRows) 
					if (oProp.Label.ToLower() == "vlanid") 
					{
						To_Return = To_Return + "\n" + Network_VLANID_Caption + ": " + oProp.Value;
                        break;
			  		}
		     }
		  }
	  }
	  
      return To_Return;
    }

    /// <summary>
    /// Orders properties by label using the current culture with case sensitivity, so the display
    /// order can follow the thread culture.
    /// </summary>
    private static int PropRowsComparison(DataSetVi.DataTablePropertiesRow x, DataSetVi.DataTablePropertiesRow y)
    {
      return String.Compare(x.Label, y.Label);
    }

		/// <summary>
		/// Builds the display order. For VMs, host entries come first, then the Virtual Center
		/// entry for container types, then visible properties sorted by label. The name property is
		/// moved to the front and snapshot properties are placed last. For example, a VM with host
		/// H and labels sorting as CPU, then the name label, then one snapshot label ends as [name,
		/// Host, CPU, snapshot].
		/// </summary>
		public static List<VisObjProperty> ReadObjectProperties(DataSetVi.DataTableObjectsRow repObj)
		{
      List<VisObjProperty> To_Return = new List<VisObjProperty>();

      DataSetVi.DataTablePropertiesRow[] objectProperties = repObj.GetDataTablePropertiesRows();
      // Sorts in place the array returned for this row, which fixes the relative order of the
      // appended properties.
      Array.Sort(objectProperties, PropRowsComparison);

      if (CheckForVM(repObj.Type))
      {
        AddHostToProperties(repObj, To_Return);
      }

      AddVCNameToPropsOfVCChilds(repObj, To_Return);


      List<VisObjProperty> snapshotPropsList = new List<VisObjProperty>();

			foreach (DataSetVi.DataTablePropertiesRow aProp in objectProperties)
      {
        DataSetViProp propDescr = Shared.Instance.PropGetter.GetViPropByPropRow(aProp);
        // Rows with no known descriptor, or whose descriptor has ShowInVisio false, never reach
        // the Visio shape.
        if (propDescr == null)
          continue;

        if (!propDescr.ShowInVisio)
          continue;

        VisObjProperty visObjProp = new VisObjProperty();

        visObjProp.Name = aProp.PropKey;
        visObjProp.Label = aProp.Label;
        visObjProp.PropertyValue = aProp.Value;
        visObjProp.ShowInCallout = aProp.ShowInCallout;

        if (CheckForSnapshotProperty(propDescr))
        {
          snapshotPropsList.Add(visObjProp);
        }
        else
        {
          // The name property lands at index 0 either way. On a non-empty list it is inserted
          // there; on an empty list TryInsertAtFirst returns false and it is appended.
          if (!(CheckForNameProperty(visObjProp) && TryInsertAtFirst(To_Return, visObjProp)))
          {
            To_Return.Add(visObjProp);
          }
        }
			}

      // Snapshot properties always trail the list, still in sorted label order.
      To_Return.AddRange(snapshotPropsList);
      return To_Return;
		}

    /// <summary>
    /// Matches on the display label, not the property key, against the ObjectName report name.
    /// </summary>
    private static bool CheckForNameProperty(VisObjProperty prop)
    {
      return (prop.Label == DataSetViProp.GetProp(VIPropType.ObjectName).ReportName);
    }

    /// <summary>
    /// Property types collected aside during reading so that snapshot details are grouped at the
    /// end of the list.
    /// </summary>
    private static VIPropType[] m_ShapshotTypes = 
      {
        VIPropType.SnapshotName,
        VIPropType.SnapshotDescription,
        VIPropType.SnapshotCreationTime,
        VIPropType.SnapshotId,
        VIPropType.SnapshotQuiesced,
        VIPropType.SnapshotReplayable
      };

    private static bool CheckForSnapshotProperty(DataSetViProp viProp)
    {
      return Array.Exists(m_ShapshotTypes, 
        delegate(VIPropType viType) { return viType == viProp.Typ; });
    }
	
		/// <returns><lang cref="true"/> if properties list wasn't empty</returns>
    private static bool TryInsertAtFirst(IList list, object obj)
    {
      // Returns false on an empty list so the caller appends instead; the object still ends up
      // first.
      if (list.Count > 0)
      {
        list.Insert(0, obj);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Container types that FindVC climbs through while looking for a vCenter.
    /// </summary>
    private static readonly VIObjectType[] ContTypes =
      {
        VIObjectType.Folder,
        VIObjectType.Datacenter,
        VIObjectType.VC,
        VIObjectType.ClusterComputeResource
      };

    /// <summary>
    /// Depth-first search upward. A direct VC parent is returned first; otherwise each container
    /// parent is searched recursively in the order returned, and the first hit wins. Returns null
    /// when no path reaches a VC. It terminates only if the parent links contain no cycles.
    /// </summary>
    private static DataSetVi.DataTableObjectsRow FindVC(DataSetVi.DataTableObjectsRow objRow)
    {
      //check if there is vcenter in parent objects
      List<DataSetVi.DataTableObjectsRow> vcParents = DataSetUtils.GetParentObjects(objRow, VIObjectType.VC.ToString());
      if (vcParents != null && vcParents.Count > 0)
      {
        return vcParents[0];
      }

      //recursion
      List<DataSetVi.DataTableObjectsRow> vcDataCentersAndFolders = DataSetUtils.GetParentObjects(objRow, ContTypes);
      if (vcDataCentersAndFolders != null)
      {
        foreach(DataSetVi.DataTableObjectsRow aObjRow in vcDataCentersAndFolders)
        {
          DataSetVi.DataTableObjectsRow foundObjRow = FindVC(aObjRow);
          if (foundObjRow != null)
            return foundObjRow;
        }
      }

      return null;
    }

    private static void AddVCNameToPropsOfVCChilds(DataSetVi.DataTableObjectsRow repObj, List<VisObjProperty> res)
    {
      // Only hosts, clusters, resource pools and folders get the "Virtual Center" entry. The value
      // is "none" when no VC is found, and the entry is always shown in callouts.
      if (repObj.Type == VIObjectType.HostSystem.ToString()
        || repObj.Type == VIObjectType.ClusterComputeResource.ToString()
        || repObj.Type == VIObjectType.ResourcePool.ToString()
        || repObj.Type == VIObjectType.Folder.ToString()
        )
      {
        DataSetVi.DataTableObjectsRow vcRow = FindVC(repObj);
        string vcName = "none";
        if (vcRow != null)
          vcName = vcRow.Value;

        // Creating host
        VisObjProperty hostProp = new VisObjProperty();
        hostProp.Name = "VCName";
        hostProp.Label = "Virtual Center";
        hostProp.PropertyValue = vcName;
        hostProp.ShowInCallout = true;
        res.Add(hostProp);
      }
    }
    
    /// <summary>
    /// Adds one "Host" entry per parent HostSystem row, hidden from callouts. Each name joins the
    /// object key, "_host_name_" and a random number, so several host entries on one object get
    /// distinct names.
    /// </summary>
    private static void AddHostToProperties(DataSetVi.DataTableObjectsRow repObj, List<VisObjProperty> res)
    {
			Random rnd = new Random();
			List <DataSetVi.DataTableObjectsRow> hosts = DataSetUtils.GetParentObjects(repObj, "HostSystem");
			foreach (DataSetVi.DataTableObjectsRow tmpHost in hosts) 
			{
			  // Creating host
			  VisObjProperty hostProp = new VisObjProperty();
			  hostProp.Name = repObj.Key + "_host_name_" + rnd.Next().ToString();
			  hostProp.Label = "Host";
			  hostProp.PropertyValue = tmpHost.Value;
			  hostProp.ShowInCallout = false;
			  res.Add(hostProp);
			}
	}

    private static string getCollectedPathAndDateFromDataset(DataSetVi ds)
    {
        return
            ReportWriters.ReportFormatters.Reporter.Visio.Utils.FormatCollectionPathAndDateString(ds);
    }

    /// <summary>
    /// Copies the reporter options from the dataset into visRepCfg and logs each value. Only the
    /// listed fields are overwritten.
    /// </summary>
    public static void ExtractVisioReportsConfig(DataSetVi ds, VisioReportsConfig visRepCfg)
    {
      Log.Message($"ExtractVisioReportsConfig");
        DataSetOptionsReporterWrapper dsOptionReporter = new DataSetOptionsReporterWrapper(ds);

        visRepCfg.ReportsCaption = dsOptionReporter.ReportsCaption;
        Log.Message($"visRepCfg.ReportsCaption: {visRepCfg.ReportsCaption}");

        visRepCfg.CollectedFromOnDate = getCollectedPathAndDateFromDataset(ds);
        Log.Message($"visRepCfg.CollectedFromOnDate: {visRepCfg.CollectedFromOnDate}");

        visRepCfg.UseCallouts = dsOptionReporter.UseCallouts;
        Log.Message($"visRepCfg.UseCallouts: {visRepCfg.UseCallouts.ToString()}");

        visRepCfg.ShowLocalStorages = dsOptionReporter.ShowLocalStorages;
        Log.Message($"visRepCfg.ShowLocalStorages: {visRepCfg.ShowLocalStorages.ToString()}");

        visRepCfg.PaperSize = dsOptionReporter.VisioPaperSize;
        Log.Message($"visRepCfg.PaperSize: {visRepCfg.PaperSize.ToString()}");
        
        visRepCfg.ShowVMs = dsOptionReporter.ShowVMs;
        Log.Message($"visRepCfg.ShowVMs: {visRepCfg.ShowVMs.ToString()}");

        visRepCfg.IsFreeEdition = dsOptionReporter.IsFreeEdition;
        Log.Message($"visRepCfg.IsFreeEdition: {visRepCfg.IsFreeEdition.ToString()}");
    }

		/// <summary>
		/// Any id containing "Visio" (case-sensitive) counts; the checks below it use exact
		/// equality on a single id.
		/// </summary>
		public static bool IsVisioReport(string reportId)
		{
			return reportId.Contains("Visio");
		}
		public static bool IsVisioReport(DataSetVi.DataTableReportsRow report_row)
		{
			return IsVisioReport(report_row.ReportId);
		}

		public static bool IsVMotionReport(string reportId)
		{
			return reportId == "VisioReportVMotion";
		}
		public static bool IsStorageFreeSpaceReport(string reportId)
		{
			return reportId == "VisioReportStorageFreeSpace";
		}
		public static bool IsConfigurationReport(string reportId)
		{
			return reportId == "VisioReportConfiguration";
		}
		internal static bool IsNetworkReport(string reportId)
		{
			return reportId == "VisioReportNetwork";
		}
		internal static bool IsPermissionsReport(string reportId)
		{
			return reportId == "VisioReportPermissions";
		}
		internal static bool IsStorageReport(string reportId)
		{
			return reportId == "VisioReportStorage";
		}

		internal static bool IsHyperV_ConfigurationReport(string reportId)
		{
			return reportId == "VisioReportHyperV_Config";
		}
		internal static bool IsHyperV_StorageReport(string reportId)
		{
			return reportId == "VisioReportHyperV_Storage";
		}
		internal static bool IsMultipathReport(string reportId)
		{
			return reportId == "VisioMultipathReport";
		}
		
		/// <summary>
		/// Returns null when the root object key option is missing or empty; otherwise it wraps the
		/// row found for that key.
		/// </summary>
		public static RootObject GetRootObjectFromDataSet(DataSetVi ds)
		{
			RootObject ret = null;
			string rootObjKey = DataSetOptions.GetRootObjectKeyFromDatatable(ds);

			if (!string.IsNullOrEmpty(rootObjKey))
			{
				ret = GetObjectFromDataSet(ds, rootObjKey);
			}

			return ret;
		}
		public static RootObject GetObjectFromDataSet(DataSetVi dsVi, string objectKey)
		{
			return new RootObject(DataSetUtils.GetObjectRowFromDataSet(dsVi, objectKey));
		}

		/// <summary>
		/// Filters only when ShowVMs is false: VM-type rows and NetworkDisconnected rows are then
		/// skipped. With ShowVMs true, nothing is ignored.
		/// </summary>
		public static bool IsShouldIgnor(DataSetVi.DataTableObjectsRow objRow)
		{
			if (!Shared.Instance.ReportsConfig.ShowVMs)
			{
				if (CheckForVM(objRow.Type))
					return true;

				if (objRow.Type == "NetworkDisconnected")
					return true;
			}
			return false;
		}

		/// <summary>
		/// Cast is deferred, so a row that is not an objects row throws InvalidCastException inside
		/// the loop, after earlier rows were already added to the page.
		/// </summary>
		public static List<string> ReadVisioObjects(DataRow[] ReportObjects, ReportPage page) =>
			ReadVisioObjects(System.Linq.Enumerable.Cast<DataSetVi.DataTableObjectsRow>(ReportObjects), page);

		/// <summary>
		/// Rows that are ignored, outside the current part, or rejected by the create predicate are
		/// skipped. Each accepted info is added to the page before the next row is read. The
		/// returned keys follow input order and carry any rewrite, so network keys are MoRef
		/// values.
		/// </summary>
		public static List<string> ReadVisioObjects(IEnumerable<DataSetVi.DataTableObjectsRow> ReportObjects, ReportPage page)
		{
			List<string> objKeys = new List<string>();
			foreach (DataSetVi.DataTableObjectsRow repObj in ReportObjects)
			{
				if (IsShouldIgnor(repObj) || !SplitEngine.IsObjectInPart())
					continue;

				VisioObjInfo visObjInfo = VisioObjInfoCreator.DoWork(repObj, new InfrastructureCreatorRules(page));
				if (visObjInfo != null)
				{
					page.AddVisioObjectInfo(visObjInfo);
					objKeys.Add(visObjInfo.Key);
				}
			}
			return objKeys;
		}

		/// <summary>
		/// Returns an empty string when a create predicate rejects the row; otherwise it returns
		/// the key after all actions ran.
		/// </summary>
		public static string ReadVisioObject(DataSetVi.DataTableObjectsRow rep_obj, ReportPage page)
		{
			CheckForVM(rep_obj.Type);
			VisioObjInfo visObjInfo = VisioObjInfoCreator.DoWork(rep_obj, new InfrastructureCreatorRules(page));
			if (visObjInfo != null)
			{
				page.AddVisioObjectInfo(visObjInfo);
				return visObjInfo.Key;
			}
			return "";
		}

		public static VisioObjInfo ReadVisioObject(DataSetVi.DataTableObjectsRow rep_obj, IVisioObjCreatorRules creatorRules)
		{
			CheckForVM(rep_obj.Type);
			return VisioObjInfoCreator.DoWork(rep_obj, creatorRules);
		}

		/// <summary>
		/// With no rules, no predicates run and only the global custom actions are applied.
		/// </summary>
		public static VisioObjInfo ReadVisioObject(DataSetVi.DataTableObjectsRow rep_obj)
		{
			CheckForVM(rep_obj.Type);
			return VisioObjInfoCreator.DoWork(rep_obj);
		}

		/// <summary>
		/// Appends a copy of each property row of objRow to the destination properties table, by
		/// column position.
		/// </summary>
		private static void RetrieveObjectsPropertiesToDataSet(DataSetVi.DataTableObjectsRow objRow, DataSetVi destination)
		{
			foreach (DataSetVi.DataTablePropertiesRow propRow in objRow.GetDataTablePropertiesRows())
			{
				CopyDataRowTo(propRow, destination.DataTableProperties);
			}
		}

		/// <summary>
		/// The connector Type is the parent type followed by the child type; for example, "Network"
		/// and "VirtualMachine" give "NetworkVirtualMachine". The connector filters and the network
		/// rewrite test this joined form with StartsWith and EndsWith.
		/// </summary>
		private static void AddConnectorToDataSet(DataSetVi.DataTableObjectsRow parent, DataSetVi.DataTableObjectsRow child, DataSetVi destination)
		{
			DataSetVi.DataTableConnectorsRow connRow = destination.DataTableConnectors.NewDataTableConnectorsRow();
			connRow.Type = parent.Type + child.Type;
			connRow.Key = parent.Key;
			connRow.ChildKey = child.Key;
			connRow.Purpose = string.Empty;
			destination.DataTableConnectors.AddDataTableConnectorsRow(connRow);
		}

		private static void CopyDataTable(DataTable source, DataTable destination)
		{
			foreach (DataRow row in source.Rows)
			{
				CopyDataRowTo(row, destination);
			}
		}

		/// <summary>
		/// Values are copied by position through ItemArray, so the destination must have the same
		/// column order. Rows.Add throws if a constraint such as a unique key is violated.
		/// </summary>
		private static void CopyDataRowTo(DataRow row, DataTable destination)
		{
			object[] values = new object[row.ItemArray.Length];
			row.ItemArray.CopyTo(values, 0);
			destination.Rows.Add(values);
		}

		/// <summary>
		/// Orders by Key with culture-invariant, case-sensitive comparison.
		/// </summary>
		public static int ObjectKeyComparer(DataSetVi.DataTableObjectsRow x, DataSetVi.DataTableObjectsRow y)
		{
			return String.Compare(x.Key, y.Key, StringComparison.InvariantCulture);
		}

		/// <summary>
		/// Shared storages are always returned; local ones are returned only when ShowLocalStorages
		/// is true. Order is whatever Select yields.
		/// </summary>
		public static DataSetVi.DataTableObjectsRow[] GetStoragesUsingShowLocalStorageFlag(DataSetVi dsVi)
		{
			DataRow[] storageRows = dsVi.DataTableObjects.Select("Type = '" + VIObjectType.Storage.ToString() + "'");
			List<DataSetVi.DataTableObjectsRow> storages = new List<DataSetVi.DataTableObjectsRow>();
			bool showLocalStorages = Shared.Instance.ReportsConfig.ShowLocalStorages;

			foreach (DataSetVi.DataTableObjectsRow storageRow in storageRows)
			{
				if (DataSetUtils.IsSharedStorage(storageRow) || showLocalStorages)
					storages.Add(storageRow);
			}
			return storages.ToArray();
		}

    #region VisoReader
    #region -= GlobalCustomActions =-

    /// <summary>
    /// Applied by VisioObjInfoCreator.DoWork to every info after the rule actions, including when
    /// no rules are given.
    /// </summary>
    public static class GlobalCustomActions
    {
      public static VisObjInfoCustomAction[] CustomActions { get { return m_GlobalCustomActions; } }

      private static VisObjInfoCustomAction[] m_GlobalCustomActions =
        {
          new VisObjInfoCustomAction(SetFaultToleranceIcon),
          new VisObjInfoCustomAction(SetStorageType),
        };

      /// <summary>
      /// Acts only on VirtualMachine rows, judged by objRow.Type. A fault-tolerance value of "1"
      /// appends "_Postfix_FT_Primary" and "2" appends "_Postfix_FT_Secondary"; for example,
      /// "RunningVM" becomes "RunningVM_Postfix_FT_Primary". Any other value leaves postfix null,
      /// and appending null keeps the Type unchanged.
      /// </summary>
      public static void SetFaultToleranceIcon(VisioObjInfo visObjInfo, DataSetVi.DataTableObjectsRow objRow)
      {
        DataSetViProp faultToleranceProp = DataSetViProp.GetProp(VIPropType.FaultToleranceState);

        if (objRow.Type == VIObjectType.VirtualMachine.ToString())
        {
          foreach (VisObjProperty objProp in visObjInfo.Properties)
          {
            if (objProp.Label == faultToleranceProp.ReportName)
            {
              string postfix = null;
              switch (objProp.PropertyValue)
              {
                case "1":
                  postfix = "_Postfix_FT_Primary";
                  break;
                case "2":
                  postfix = "_Postfix_FT_Secondary";
                  break;
              }
              visObjInfo.Type = visObjInfo.Type + postfix;
            }
          }
        }
      }
      public static void SetStorageType(VisioObjInfo visObjInfo, DataSetVi.DataTableObjectsRow objRow)
      {
        // Shared storage rows become "SharedStorage"; local storages keep their existing Type.
        if (objRow.Type == VIObjectType.Storage.ToString() && DataSetUtils.IsSharedStorage(objRow))
        {
          visObjInfo.Type = "SharedStorage";
        }
      }
    }
    #endregion

    /// <summary>
    /// Returning false vetoes creation of the info for that row.
    /// </summary>
    public delegate bool VisObjInfoCreatePredicate(DataSetVi.DataTableObjectsRow objRow);
    /// <summary>
    /// Mutates the info in place; it may read the source row for data not kept in the properties.
    /// </summary>
    public delegate void VisObjInfoCustomAction(VisioObjInfo visObjInfo, DataSetVi.DataTableObjectsRow objRow);
    public delegate void VisioConnectorInfoCustomAction(VisioConnectorInfo visConnInfo);

    public static class VisioObjInfoCreator
    {
      /// <summary>
      /// Any predicate returning false makes it return null before the caption or properties are
      /// read. Otherwise it builds the caption and properties, runs the rule actions, then runs the
      /// global actions, so global actions see every Type or Key the rules set.
      /// </summary>
      public static VisioObjInfo DoWork(DataSetVi.DataTableObjectsRow objRow, IVisioObjCreatorRules creatorRules)
      {
        if (creatorRules != null)
        {
          VisObjInfoCreatePredicate[] createPredicates = creatorRules.CreatePredicates;
          if (createPredicates != null && createPredicates.Length > 0)
          {
            foreach (VisObjInfoCreatePredicate createPredicate in createPredicates)
            {
              if (!(createPredicate(objRow)))
                return null;
            }
          }
        }

        VisioObjInfo visObjInfo = new VisioObjInfo(objRow.Type, objRow.Key);

        visObjInfo.Caption = ReadObjectsCaption(objRow);
        visObjInfo.Properties = ReadObjectProperties(objRow);

        if (creatorRules != null)
        {
          VisObjInfoCustomAction[] customActions = creatorRules.CustomActions;
          if (customActions != null && customActions.Length != 0)
          {
            foreach (VisObjInfoCustomAction customAction in customActions)
            {
              customAction(visObjInfo, objRow);
            }
          }
        }


        foreach (VisObjInfoCustomAction customAction in GlobalCustomActions.CustomActions)
        {
          customAction(visObjInfo, objRow);
        }

        return visObjInfo;
      }
      public static VisioObjInfo DoWork(DataSetVi.DataTableObjectsRow objRow)
      {
        return DoWork(objRow, null);
      }
    }

    public static class VisioConnectorInfoCreator
    {
      /// <summary>
      /// When ShowVMs is false, connectors whose joined type ends with VirtualMachine or
      /// NetworkDisconnected are dropped by returning null. Otherwise rule actions may rewrite the
      /// ends of the new connector info.
      /// </summary>
      public static VisioConnectorInfo DoWork(DataSetVi.DataTableConnectorsRow connRow, IVisioConnectorCreatorRules creatorRules)
      {
        string connRowType = connRow.Type;

        if (!Shared.Instance.ReportsConfig.ShowVMs)
        {
          if (connRowType.EndsWith("VirtualMachine") ||
              connRowType.EndsWith("OrphanedVirtualMachine"))
          {
            return null;
          }
          if (connRowType.EndsWith("NetworkDisconnected"))
          {
            return null;
          }
        }

        VisioConnectorInfo visConnInfo = new VisioConnectorInfo(connRow.Key, connRow.ChildKey, connRowType);

        if (creatorRules != null)
        {
          VisioConnectorInfoCustomAction[] customActions = creatorRules.CustomActions;
          if (customActions != null && customActions.Length != 0)
          {
            foreach (VisioConnectorInfoCustomAction customAction in customActions)
            {
              customAction(visConnInfo);
            }
          }
        }

        return visConnInfo;
      }
    }

    private class PortGroupNetworkConnChecker
    {
      private readonly DataSetVi _dataSetVi;

      public PortGroupNetworkConnChecker(DataSetVi dsVi)
      {
        _dataSetVi = dsVi;
      }

      /// <summary>
      /// Returns the value of the first property with an exactly equal label, or null when there is
      /// none.
      /// </summary>
      private string GetPropertyValue(DataSetVi.DataTableObjectsRow objRow, string strLabel)
      {
        foreach (DataSetVi.DataTablePropertiesRow propRow in objRow.GetDataTablePropertiesRows())
        {
          if (propRow.Label == strLabel)
          {
            return propRow.Value;
          }
        }
        return null;
      }

      /// <summary>
      /// Doubles single quotes for a DataTable.Select string literal; for example, a'b becomes
      /// a''b. Null stays null and concatenates as an empty string.
      /// </summary>
      private static string EscapeFilterValue(string value)
      {
        return value == null ? null : value.Replace("'", "''");
      }

      /// <summary>
      /// Rewrites connector ends that point at Network objects to their
      /// MoRef value, so they connect to shapes whose key ModifyObjectKeyForNetworks replaced. An
      /// end is left as it is when no such object exists or its MoRef is empty.
      /// </summary>
      public void ModifyConnectorsForNetworks(VisioConnectorInfo visConnInfo)
      {
        // Only connector types starting or ending with "Network" pass. For example,
        // "NetworkVirtualMachine" passes while "HostSystemVirtualMachine" returns early.
        if (!visConnInfo.Type.StartsWith("Network") && !visConnInfo.Type.StartsWith("NetworkDisconnected")
           && !visConnInfo.Type.EndsWith("Network") && !visConnInfo.Type.EndsWith("NetworkDisconnected"))
        {
          return;
        }

        if (_dataSetVi == null)
          return;

        string moRefPropName = DataSetViProp.GetProp(VIPropType.MoRef).ReportName;

        DataSetVi.DataTableObjectsRow dsObjRow1 = null, dsObjRow2 = null;

        // Matches only objects with Type exactly "Network", and uses the first match.
        DataRow[] dsObjRows1 = _dataSetVi.DataTableObjects.Select("Key = '" + EscapeFilterValue(visConnInfo.From) + "' and Type = 'Network'");
        if (dsObjRows1.Length != 0)
        {
          dsObjRow1 = (DataSetVi.DataTableObjectsRow) dsObjRows1[0];
        }

        if (dsObjRow1 != null)
        {
          string fromMoRef = GetPropertyValue(dsObjRow1, moRefPropName);
          // An empty or missing MoRef leaves this end unchanged.
          if (!string.IsNullOrEmpty(fromMoRef))
          {
            visConnInfo.From = fromMoRef;
          }
        }

        DataRow[] dsObjRows2 = _dataSetVi.DataTableObjects.Select("Key = '" + EscapeFilterValue(visConnInfo.To) + "' and Type = 'Network'");
        if (dsObjRows2.Length != 0)
        {
          dsObjRow2 = (DataSetVi.DataTableObjectsRow) dsObjRows2[0];
        }

        if (dsObjRow2 != null)
        {
          string toMoRef = GetPropertyValue(dsObjRow2, moRefPropName);
          if (!string.IsNullOrEmpty(toMoRef))
          {
            visConnInfo.To = toMoRef;
          }
        }
      }
    }

    private static class VMsNetworksChecker
    {
      /// <summary>
      /// Counts connectors whose parent object is a network type. A parent whose type contains
      /// "Disconnected" forces the count to zero and stops. For example, two Network parents give
      /// "VirtualMachine", while Network then NetworkDisconnected gives "VirtualMachineNoNetwork".
      /// </summary>
      private static string DoSetVMTypeByNetworks(DataRow RepObj)
      {
				int NetNum = 0;
				DataSetVi.DataTableConnectorsRow[] connRows = (DataSetVi.DataTableConnectorsRow[])RepObj.GetParentRows("DataTableConnectors_DataTableObjects");
				foreach (DataSetVi.DataTableConnectorsRow aConnRow in connRows)
				{
					DataSetVi.DataTableObjectsRow netObjRow = (DataSetVi.DataTableObjectsRow)aConnRow.GetParentRow("DataTableObjects_DataTableConnectors");
					if (netObjRow == null)
						continue;

					if (CheckForNetwork(netObjRow.Type))
						NetNum++;
					if (netObjRow.Type.Contains("Disconnected")) 
					{
						NetNum = 0;
						break;
					}
				}
				if (NetNum <= 0) 
				{
					return "VirtualMachineNoNetwork";
				}

				return "VirtualMachine";
			}

      /// <summary>
      /// Applies only to infos CheckForVM accepts, and overwrites the Type whatever it was before.
      /// </summary>
      public static void SetVMTypeByNetworks(VisioObjInfo vm, DataSetVi.DataTableObjectsRow repObj)
			{
				if (!CheckForVM(vm))
					return;
				vm.Type = DoSetVMTypeByNetworks(repObj);
			}
    }

		public class PowerStateChecker
    {
      /// <summary>
      /// Power-on values matched with exact, case-sensitive equality.
      /// </summary>
      private static string[] m_PowerOnStates = new[]
                                                  {
                                                    "poweredOn",
                                                    "Running",
                                                  };

      public static bool IsRunning(string state)
      {
        return Array.Exists(m_PowerOnStates, state.Equals);
      }

      /// <summary>
      /// Looks at every property carrying the PowerState label. A running value sets the Type to
      /// "RunningVM" unless it is "ProblemVM"; other values leave the Type unchanged.
      /// </summary>
      public static void SetTypeByPowerState(VisioObjInfo vm_info, DataSetVi.DataTableObjectsRow repObj)
      {
        if (!CheckForVM(vm_info))
          return;

        string powerStatePropName = DataSetViProp.GetProp(VIPropType.PowerState).ReportName;
			
        foreach (DataSetVi.DataTablePropertiesRow a_prop in repObj.GetDataTablePropertiesRows())
        {
          if (a_prop.Label == powerStatePropName)
          {
            if (IsRunning(a_prop.Value))
            {
              if (vm_info.Type != "ProblemVM")
              {
                vm_info.Type = "RunningVM";
              }
            }
          }
        }
      }
    }

		private class InaccessibleVMChecker
		{
			const string InaccessibleValue = "inaccessible";
      /// <summary>
      /// Resolved once when the class is first used.
      /// </summary>
      private static string ConnectionStateProp = DataSetViProp.GetProp(VIPropType.ConnectionState).ReportName;

			/// <summary>
			/// Marks the info as an error shape and inserts an error-reason property at index 1.
			/// The list needs at least one entry, otherwise List.Insert throws
			/// ArgumentOutOfRangeException.
			/// </summary>
			private static void representInaccessibleVM(VisioObjInfo visObjInf) 
			{
				visObjInf.Type = "ErrorVM";
				VisObjProperty prop = new VisObjProperty();
				prop.Name = "InaccessibleErrorReason";
                prop.Label = Resources.ErrorReason;
				prop.PropertyValue = InaccessibleValue;
				prop.ShowInCallout = true;
				visObjInf.Properties.Insert(1, prop);
			}

			/// <summary>
			/// Only the first property with the ConnectionState label decides the result; later
			/// ones are ignored.
			/// </summary>
			private static bool checkForInaccessible(IEnumerable<VisObjProperty> listOfProps) 
			{
				foreach (VisObjProperty objProp in listOfProps) 
				{
					if (objProp.Label == ConnectionStateProp) 
					{
						if (objProp.PropertyValue == InaccessibleValue) 
                        {
							return true;
						}
						return false;
					}
				}
                return false;
			}

			/// <summary>
			/// Reads the built property list, so it only sees the connection state when
			/// ReadObjectProperties kept that property.
			/// </summary>
			public static void CheckForInaccessible(VisioObjInfo vm, DataSetVi.DataTableObjectsRow repObj)
			{
				if (!CheckForVM(vm))
					return;

				if (checkForInaccessible(vm.Properties))
				{
					representInaccessibleVM(vm);
				}
			}
		}

    private class PortGroupNetworkObjChecker
    {
      private readonly ReportPage _reportPage;

      public PortGroupNetworkObjChecker(ReportPage page)
      {
        _reportPage = page;
      }

      /// <summary>
      /// For network rows with a page, the last property labelled MoRef wins because the loop does
      /// not break. The result is false when that MoRef is non-empty and the page already holds an
      /// info with that key and type. Non-network rows, a null page, or an empty MoRef give true.
      /// </summary>
      public bool CheckForCreate(DataSetVi.DataTableObjectsRow objRow)
      {
        if (CheckForNetwork(objRow.Type) && _reportPage != null)
        {
          string moRefPropName = DataSetViProp.GetProp(VIPropType.MoRef).ReportName;
          string moRef = "";
          DataSetVi.DataTablePropertiesRow[] propRows = objRow.GetDataTablePropertiesRows();
          if (propRows != null)
          {
            foreach (DataSetVi.DataTablePropertiesRow propRow in propRows)
            {
              if (!propRow.IsLabelNull() && propRow.Label == moRefPropName)
              {
                moRef = propRow.Value;
              }
            }
          }

          if (!string.IsNullOrEmpty(moRef) && _reportPage.IsContainsObjInfo(moRef, objRow.Type))
          {
            return false;
          }
        }
        return true;
      }

     /// <summary>
     /// Replaces the network shape's Key with its MoRef value from the built properties. The Key is
     /// left unchanged when that property was not kept.
     /// </summary>
     public void ModifyObjectKeyForNetworks(VisioObjInfo visObjInfo, DataSetVi.DataTableObjectsRow objRow)
      {
        if (!CheckForNetwork(objRow.Type))
          return;

        string moRefPropName = DataSetViProp.GetProp(VIPropType.MoRef).ReportName;
				
        VisObjProperty vPropFound = visObjInfo.Properties.Find(delegate(VisObjProperty objProp)
        {
          return objProp.Label == moRefPropName;
        });

        if (vPropFound != null)
        {
          visObjInfo.Key = vPropFound.PropertyValue;
        }
      }
    }
  #endregion
  }
}
