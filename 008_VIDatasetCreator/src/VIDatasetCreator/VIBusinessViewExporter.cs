/*
 * Writes business-view configuration into the dataset held by the VIContext's mDSProxy. It creates
 * one BusinessView object, then category, group, rule, server-info and dashboard-info objects,
 * each keyed through viContext.ObjectKeyGenerator and linked to its parent.
 * ExportBusinessViewInfoData must run first, because it stores the excluded objects and, through
 * ExportCategories, the category array. ExportExcludedObjects and ExportBusinessViewInfoProperties
 * read that stored state later. Those two passes use GetObjectKeyByMoRef to find objects already
 * in the proxy, so they only tag objects that are already there. Failures inside the exports are
 * logged and swallowed, except SqlException, ThreadAbortException and OperationCanceledException,
 * which are rethrown.
 */
using System;
using System.Collections.Generic;
using DBReporter.DataObjects.BusinessView.BusinessViewObjects;
using Microsoft.Data.SqlClient;
using Utilities;
using Evteto.Calderex.Vim;
using Cyleno.Helpers;

namespace VIDatasetCreator
{
	internal class VIBusinessViewExporter
	{
		/// <summary>
		/// Can be null, because the constructor only logs a null context. Every method therefore
		/// checks this field and returns early when it is null.
		/// </summary>
		private VIContext viContext;

		/// <summary>
		/// Set by ExportCategories only when it receives a non-empty array.
		/// ExportBusinessViewInfoProperties reads it and exits if it is still null.
		/// </summary>
		private Category[] categories;

		/// <summary>
		/// Set from bvData by ExportBusinessViewInfoData and read only by ExportExcludedObjects, so
		/// that method does nothing until the export has run.
		/// </summary>
		private VIObject[] viExcludedObjects;

		public VIBusinessViewExporter(VIContext context)
		{
			viContext = context;
			if (viContext == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.VIBusinessViewExporter: context == null");
			}
		}

		/// <summary>
		/// The excluded objects are stored before any section is exported. The business-view, rule,
		/// server and dashboard sections throw ArgumentNullException on a null input outside their
		/// try blocks. Such a throw leaves this method and skips every later section: a null
		/// RuleInfo, for example, means server and dashboard info are never written. A null or
		/// empty Categories is only logged.
		/// </summary>
		public void ExportBusinessViewInfoData(BusinessViewData bvData)
		{
			if (bvData == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportBusinessViewInfoData: bvData is null");
				return;
			}
			viExcludedObjects = bvData.ExcludedObjects;
			ExportBusinessView(bvData.BusinessViewOptions);
			ExportCategories(bvData.Categories);
			ExportRuleInfo(bvData.RuleInfo);
			ExportServerInfo(bvData.ServerInfo);
			ExportDashboardInfo(bvData.DashboardInfo);
		}

		private void ExportBusinessView(BusinessViewOptions bvOptions)
		{
			if (viContext == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportBusinessView: context is null");
				return;
			}
			if (bvOptions == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportBusinessView: bvOptions is null");
				throw new ArgumentNullException("bvOptions", "Argument cannot be null");
			}
			try
			{
				// Each other export calls GenerateBusinessViewKey again to get the source key for
				// its links to the business view.
				string joinableObjectKey = viContext.ObjectKeyGenerator.GenerateBusinessViewKey();
				viContext.mDSProxy.AddObject(joinableObjectKey, DataSets.VIObjectType.BusinessView, "Business View");
				// Flag values go through GetYesNoNotSetStringByBool, while the two path values
				// below are stored as given.
				viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.DashboardGroupNumber, StringHelper.GetYesNoNotSetStringByBool(true, bvOptions.DashboardGroupNumber));
				viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.DisableCustomAttributeUpdates, StringHelper.GetYesNoNotSetStringByBool(true, bvOptions.DisableCustomAttributeUpdates));
				viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.UseFlashCharts, StringHelper.GetYesNoNotSetStringByBool(true, bvOptions.UseFlashCharts));
				viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.HideDashboardVM, StringHelper.GetYesNoNotSetStringByBool(true, bvOptions.HideDashboardVM));
				viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.HideDashboardHost, StringHelper.GetYesNoNotSetStringByBool(true, bvOptions.HideDashboardHost));
				viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.HideDashboardStorage, StringHelper.GetYesNoNotSetStringByBool(true, bvOptions.HideDashboardStorage));
				viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.HideDashboardCluster, StringHelper.GetYesNoNotSetStringByBool(true, bvOptions.HideDashboardCluster));
				viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.SyncronizationFilePath, bvOptions.SyncronizationFilePath);
				viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.SyncronizationScriptPath, bvOptions.SyncronizationScriptPath);
				viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.SyncronizationScriptEnabled, StringHelper.GetYesNoNotSetStringByBool(true, bvOptions.SyncronizationScriptEnabled));
			}
			catch (Exception ex)
			{
				BaseLog.WriteError(ex);
				if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Builds three levels: a category object linked from the business view, a group object
		/// linked from each category, and links from each group to its member objects' MoRef keys.
		/// </summary>
		private void ExportCategories(Category[] categories)
		{
			if (viContext == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportCategories: context is null");
				return;
			}
			if (categories == null || categories.Length < 1)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportCategories: categories is null or empty");
				return;
			}
			// The array is stored only after the emptiness check, so a null or empty input keeps
			// any earlier value for the later properties pass.
			this.categories = categories;
			string joinableObjectKey = string.Empty;
			string joinableObjectKey2 = string.Empty;
			string currentVcKey = viContext.ObjectKeyGenerator.GenerateBusinessViewKey();
			foreach (Category category in categories)
			{
				try
				{
					if (category == null)
					{
						BaseLog.WriteWarn("VIBusinessViewExporter.ExportCategories: cat == null");
						continue;
					}
					BaseLog.WriteInfo("[BusinessView] Category {0}. Count of groups {1}", category.Name, (category.Childs != null) ? category.Childs.Length : 0);
					// The key is built from category.Name, while FriendlyName is used as the
					// display name.
					joinableObjectKey = viContext.ObjectKeyGenerator.GenerateBusniessViewCategoryKey(category.Name);
					viContext.mDSProxy.AddObject(joinableObjectKey, DataSets.VIObjectType.BV_Category, category.FriendlyName);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.Name, category.FriendlyName);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.CategoryName, category.Name);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.CategoryObjectType, category.ObjectTypeName);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.DynamicGroupExpression, category.DynamicGroupExpression);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.DashboardNotSet, StringHelper.GetYesNoNotSetStringByBool(true, category.DashboardNotSet));
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.IsDynamicGroup, StringHelper.GetYesNoNotSetStringByBool(true, category.IsDynamicGroup));
					viContext.mDSProxy.AddLinkProperty(currentVcKey, joinableObjectKey, DataSets.VIObjectType.BusinessView, DataSets.VIObjectType.BV_Category);
					// Childs is not checked for null here. A null array throws in the foreach, and
					// the category catch logs it after the category object and its link have
					// already been added.
					TreeItem[] childs = category.Childs;
					foreach (TreeItem treeItem in childs)
					{
						try
						{
							// A child that is not a Group fails this cast. The group catch logs
							// the failure and moves on to the next child of the same category.
							Group group = (Group)(object)treeItem;
							// ExportRuleInfo rebuilds this same key from a rule's Category and
							// Group strings to link the rule to this group.
							joinableObjectKey2 = viContext.ObjectKeyGenerator.GenerateBusinessViewGroupKey(category.Name, group.Name);
							viContext.mDSProxy.AddObject(joinableObjectKey2, DataSets.VIObjectType.BV_Group, group.FriendlyName);
							viContext.mDSProxy.AddProperty(joinableObjectKey2, DataSets.VIPropType.Name, group.FriendlyName);
							viContext.mDSProxy.AddProperty(joinableObjectKey2, DataSets.VIPropType.GroupName, group.Name);
							viContext.mDSProxy.AddProperty(joinableObjectKey2, DataSets.VIPropType.Description, group.Description);
							viContext.mDSProxy.AddLinkProperty(joinableObjectKey, joinableObjectKey2, DataSets.VIObjectType.BV_Category, DataSets.VIObjectType.BV_Group);
							BaseLog.WriteInfo("[BusinessView] Category {0}. Group {1}. Count of objects {2}", category.Name, group.Name, (group.Childs != null) ? group.Childs.Length : 0);
							// A group with no children is still written, but gets no member links.
							if (group.Childs != null && group.Childs.Length >= 1)
							{
								// One reference object is reused for every member. Its type and
								// Value are overwritten on each pass before the key is generated.
								ManagedObjectReference managedObjectReference = new ManagedObjectReference();
								string text;
								TreeItem[] childs2 = group.Childs;
								foreach (TreeItem treeItem2 in childs2)
								{
									try
									{
										VIObject vIObject = (VIObject)(object)treeItem2;
										// The member's ObjectType string becomes the enum value,
										// and the enum's name is used as the reference type. The
										// key therefore comes from that type name plus the
										// member's MoRef.
										DataSets.VIObjectType vIObjectType = viContext.ObjectTypeConverter.ConvertFromStringToVIObjectType(vIObject.ObjectType);
										managedObjectReference.type = vIObjectType.ToString();
										managedObjectReference.Value = vIObject.MoRef;
										text = (viContext.ObjectKeyGenerator.GenerateMoRefKey(managedObjectReference));
										// Only the link is added here. The member object itself is
										// not created by this method.
										viContext.mDSProxy.AddLinkProperty(joinableObjectKey2, text, DataSets.VIObjectType.BV_Group, vIObjectType);
									}
									catch (Exception ex)
									{
										BaseLog.WriteError("Export link from group child to group error");
										BaseLog.WriteError(ex);
										if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
										{
											throw;
										}
									}
								}
							}
						}
						catch (Exception ex2)
						{
							BaseLog.WriteError("Export group error");
							BaseLog.WriteError(ex2);
							if (ex2 is SqlException || ex2 is System.Threading.ThreadAbortException || ex2 is OperationCanceledException)
							{
								throw;
							}
						}
					}
				}
				catch (Exception ex3)
				{
					BaseLog.WriteError("Export category error");
					BaseLog.WriteError(ex3);
					if (ex3 is SqlException || ex3 is System.Threading.ThreadAbortException || ex3 is OperationCanceledException)
					{
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Marks each excluded object that already exists in the dataset by setting IsExcludedField
		/// to "1". The match is by MoRef through GetObjectKeyByMoRef. Excluded entries whose MoRef
		/// is not found are skipped without a log entry.
		/// </summary>
		public void ExportExcludedObjects()
		{
			if (viContext == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportExcludedObjects: context is null");
				return;
			}
			if (viExcludedObjects == null || viExcludedObjects.Length == 0)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportExcludedObjects: exclude objects is null or empty");
				return;
			}
			Dictionary<string, string> objectKeyByMoRef = GetObjectKeyByMoRef();
			if (objectKeyByMoRef == null || objectKeyByMoRef.Count == 0)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportExcludedObjects: method GetObjectKeyByMoRef() returned no data");
				return;
			}
			VIObject[] array = viExcludedObjects;
			foreach (VIObject vIObject in array)
			{
				try
				{
					if (vIObject == null)
					{
						BaseLog.WriteWarn("VIBusinessViewExporter.ExportExcludedObjects: obj == null");
					}
					else if (objectKeyByMoRef.ContainsKey(vIObject.MoRef))
					{
						viContext.mDSProxy.AddProperty(objectKeyByMoRef[vIObject.MoRef], DataSets.VIPropType.IsExcludedField, "1");
					}
				}
				catch (Exception ex)
				{
					BaseLog.WriteError("Export excluded flag error");
					BaseLog.WriteError(ex);
					if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
					{
						throw;
					}
				}
			}
			objectKeyByMoRef.Clear();
		}

		/// <summary>
		/// Each rule becomes a BV_Rule object keyed by its ID. It is linked from its group when one
		/// is named, and from the business view in every case. A null element fails on ruleInfo.ID;
		/// the catch logs the exception without a rule name and continues.
		/// </summary>
		private void ExportRuleInfo(RuleInfo[] rules)
		{
			if (viContext == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportBusinessView: context is null");
				return;
			}
			if (rules == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportBusinessView: rules is null");
				throw new ArgumentNullException("rules", "Argument cannot be null");
			}
			string joinableObjectKey = string.Empty;
			string joinableObjectKey2 = string.Empty;
			string text = string.Empty;
			RuleInfo[] array = rules;
			foreach (RuleInfo ruleInfo in array)
			{
				try
				{
					joinableObjectKey = viContext.ObjectKeyGenerator.GenerateBusinessViewRuleKey(ruleInfo.ID);
					viContext.mDSProxy.AddObject(joinableObjectKey, DataSets.VIObjectType.BV_Rule, ruleInfo.Name);
					// Priority is stored through its ToString result.
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.RulePriority, ruleInfo.Priority.ToString());
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.Name, ruleInfo.Name);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.Description, ruleInfo.Description);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.CategoryObjectType, ruleInfo.ObjectType);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.AppliedTo, ruleInfo.AppliedTo);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.AppliedToObject, ruleInfo.AppliedToObject);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.RuleType, ruleInfo.RuleType);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.ApplyType, ruleInfo.ApplyType);
					viContext.mDSProxy.AddProperty(joinableObjectKey, DataSets.VIPropType.Condition, ruleInfo.Condition);
					// Both Category and Group must be non-empty. A rule that names only a category
					// gets no group link, though it is still linked from the business view below.
					if (!string.IsNullOrEmpty(ruleInfo.Category) && !string.IsNullOrEmpty(ruleInfo.Group))
					{
						joinableObjectKey2 = viContext.ObjectKeyGenerator.GenerateBusinessViewGroupKey(ruleInfo.Category, ruleInfo.Group);
						viContext.mDSProxy.AddLinkProperty(joinableObjectKey2, joinableObjectKey, DataSets.VIObjectType.BV_Group, DataSets.VIObjectType.BV_Rule);
					}
					// A business view key is regenerated for each rule rather than once before the
					// loop.
					text = viContext.ObjectKeyGenerator.GenerateBusinessViewKey();
					viContext.mDSProxy.AddLinkProperty(text, joinableObjectKey, DataSets.VIObjectType.BusinessView, DataSets.VIObjectType.BV_Rule);
				}
				catch (Exception ex)
				{
					if (ruleInfo != null && !string.IsNullOrEmpty(ruleInfo.Name))
					{
						BaseLog.WriteError(string.Format("Error export rule info {0}", ruleInfo.Name));
					}
					BaseLog.WriteError(ex);
					if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
					{
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Each server entry becomes a BV_ServerInfo object keyed by its Name and linked from the
		/// business view. A null element fails on serverInfo2.Name and is logged without a name.
		/// </summary>
		private void ExportServerInfo(ServerInfo[] serverInfo)
		{
			if (viContext == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportBusinessView: context is null");
				return;
			}
			if (serverInfo == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportServerInfo: serverInfo is null");
				throw new ArgumentNullException("serverInfo", "Argument cannot be null");
			}
			string joinableObjectKey = viContext.ObjectKeyGenerator.GenerateBusinessViewKey();
			string joinableObjectKey2 = string.Empty;
			ServerInfo[] array = serverInfo;
			foreach (ServerInfo serverInfo2 in array)
			{
				try
				{
					joinableObjectKey2 = viContext.ObjectKeyGenerator.GenerateBusinessViewServerInfoKey(serverInfo2.Name);
					// The object's display name is an empty string. The server name is kept only
					// in the Name property.
					viContext.mDSProxy.AddObject(joinableObjectKey2, DataSets.VIObjectType.BV_ServerInfo, "");
					viContext.mDSProxy.AddProperty(joinableObjectKey2, DataSets.VIPropType.IsVC, StringHelper.GetYesNoNotSetStringByBool(true, serverInfo2.IsVC));
					// LastRunDate is stored through its ToString result.
					viContext.mDSProxy.AddProperty(joinableObjectKey2, DataSets.VIPropType.LastRunDate, serverInfo2.LastRunDate.ToString());
					viContext.mDSProxy.AddProperty(joinableObjectKey2, DataSets.VIPropType.LastRunStatus, serverInfo2.LastRunStatus);
					viContext.mDSProxy.AddProperty(joinableObjectKey2, DataSets.VIPropType.Name, serverInfo2.Name);
					viContext.mDSProxy.AddProperty(joinableObjectKey2, DataSets.VIPropType.SchedulingInfo, serverInfo2.SchedulingInfo);
					viContext.mDSProxy.AddProperty(joinableObjectKey2, DataSets.VIPropType.SchedulingType, serverInfo2.SchedulingType);
					viContext.mDSProxy.AddLinkProperty(joinableObjectKey, joinableObjectKey2, DataSets.VIObjectType.BusinessView, DataSets.VIObjectType.BV_ServerInfo);
				}
				catch (Exception ex)
				{
					if (serverInfo2 != null && !string.IsNullOrEmpty(serverInfo2.Name))
					{
						BaseLog.WriteError(string.Format("Export ServerInfo error {0}", serverInfo2.Name));
					}
					BaseLog.WriteError(ex);
					if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
					{
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Creates one BV_DashboardInfo object for each entry, keyed by ObjectTypeNameField, with
		/// per-category counts attached to it.
		/// </summary>
		private void ExportDashboardInfo(DashboardInfo[] dashboardInfo)
		{
			if (viContext == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportDashboardInfo: context is null");
				return;
			}
			if (dashboardInfo == null)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportDashboardInfo: serverInfo is null");
				throw new ArgumentNullException("serverInfo", "Argument cannot be null");
			}
			string joinableObjectKey = viContext.ObjectKeyGenerator.GenerateBusinessViewKey();
			string joinableObjectKey2 = string.Empty;
			foreach (DashboardInfo dashboardInfo2 in dashboardInfo)
			{
				try
				{
					joinableObjectKey2 = viContext.ObjectKeyGenerator.GenerateBusinessViewDashboardInfoKey(dashboardInfo2.ObjectTypeNameField);
					viContext.mDSProxy.AddObject(joinableObjectKey2, DataSets.VIObjectType.BV_DashboardInfo, dashboardInfo2.ObjectTypeNameField);
					viContext.mDSProxy.AddProperty(joinableObjectKey2, DataSets.VIPropType.DashboardVisible, StringHelper.GetYesNoNotSetStringByBool(true, dashboardInfo2.Visible));
					// If DataField is null, the foreach throws after the Visible property was
					// written and before the link below. The entry's catch logs it.
					List<DashboardInfoData> dataField = dashboardInfo2.DataField;
					foreach (DashboardInfoData dashboardInfoData in dataField)
					{
						// AddPropertyEx is given the category name with each count, so every data
						// entry adds three count properties for its category. For example, entries
						// for two categories on one dashboard object produce six count properties.
						viContext.mDSProxy.AddPropertyEx(joinableObjectKey2, dashboardInfoData.CategoryName, DataSets.VIPropType.DashboardCountCategorized, dashboardInfoData.CountCategorizedField.ToString());
						viContext.mDSProxy.AddPropertyEx(joinableObjectKey2, dashboardInfoData.CategoryName, DataSets.VIPropType.DashboardCountPendingApproval, dashboardInfoData.CountPendingApprovalField.ToString());
						viContext.mDSProxy.AddPropertyEx(joinableObjectKey2, dashboardInfoData.CategoryName, DataSets.VIPropType.DashboardCountUncategorized, dashboardInfoData.CountUncategorizedField.ToString());
					}
					viContext.mDSProxy.AddLinkProperty(joinableObjectKey, joinableObjectKey2, DataSets.VIObjectType.BusinessView, DataSets.VIObjectType.BV_DashboardInfo);
				}
				catch (Exception ex)
				{
					if (dashboardInfo2 != null && !string.IsNullOrEmpty(dashboardInfo2.ObjectTypeNameField))
					{
						BaseLog.WriteError(string.Format("Export DashboardInfo error {0}", dashboardInfo2.ObjectTypeNameField));
					}
					BaseLog.WriteError(ex);
					if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
					{
						throw;
					}
				}
			}
		}

		/// <summary>
		/// A second pass that runs after the member objects are in the dataset. For every group
		/// member found by MoRef, it writes the group name and the category's friendly name onto
		/// the member's own object, using the category name with AddPropertyEx. For example, a
		/// member "vm-1" in group G of category C gets BusinessViewGroupName G and
		/// CategoryFriendlyName for C under C. A member in groups of two categories gets one such
		/// pair per category.
		/// </summary>
		public void ExportBusinessViewInfoProperties()
		{
			if (viContext == null)
			{
				return;
			}
			if (categories == null || categories.Length == 0)
			{
				BaseLog.WriteError("VIBusinessViewExporter.ExportBusinessViewInfoProperties: categories is null or empty");
				return;
			}
			if (categories != null && categories.Length >= 1)
			{
				BaseLog.WriteInfo("[BusinessView] Count of categories: {0}", categories.Length);
				// This map is built once and reused for all categories.
				Dictionary<string, string> objectKeyByMoRef = GetObjectKeyByMoRef();
				if (objectKeyByMoRef == null || objectKeyByMoRef.Count == 0)
				{
					BaseLog.WriteError("VIBusinessViewExporter.ExportBusinessViewInfoProperties: method GetObjectKeyByMoRef() returned no data");
					return;
				}
				Category[] array = categories;
				foreach (Category category in array)
				{
					try
					{
						if (category == null)
						{
							BaseLog.WriteError("VIBusinessViewExporter.ExportBusinessViewInfoProperties: cat == null");
							continue;
						}
						if (category.Childs == null)
						{
							continue;
						}
						BaseLog.WriteInfo("[BusinessView] Category {0}. Count of groups {1}", category.Name, (category.Childs != null) ? category.Childs.Length : 0);
						TreeItem[] childs = category.Childs;
						// The foreach casts each child to Group implicitly. A non-Group child
						// throws, and the category catch then skips the rest of that category's
						// groups. ExportCategories, by contrast, skips only the failing child.
						foreach (Group group in childs)
						{
							if (group.Childs != null)
							{
								TreeItem[] array2 = group.Childs;
								foreach (TreeItem treeItem2 in array2)
								{
									// A failing cast here also abandons the rest of the current
									// category, because only the per-category catch surrounds this
									// loop.
									VIObject vIObject = (VIObject)(object)treeItem2;
									// Members whose MoRef has no object in the dataset are
									// skipped.
									if (objectKeyByMoRef.ContainsKey(vIObject.MoRef))
									{
										viContext.mDSProxy.AddPropertyEx(objectKeyByMoRef[vIObject.MoRef], category.Name, DataSets.VIPropType.BusinessViewGroupName, group.Name);
										viContext.mDSProxy.AddPropertyEx(objectKeyByMoRef[vIObject.MoRef], category.Name, DataSets.VIPropType.CategoryFriendlyName, category.FriendlyName);
									}
								}
							}
						}
					}
					catch (Exception ex)
					{
						BaseLog.WriteError(ex);
						if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
						{
							throw;
						}
					}
				}
				objectKeyByMoRef.Clear();
			}
		}

		/// <summary>
		/// Scans every object held by the proxy and maps the value of its PropertyID 140 row to the
		/// object's ObjectKey. A null context or an empty dataset returns an empty map, and both
		/// callers treat that as no data.
		/// </summary>
		private Dictionary<string, string> GetObjectKeyByMoRef()
		{
			if (viContext == null)
			{
				return new Dictionary<string, string>();
			}
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			List<DataSets.DBObject> objects = viContext.mDSProxy.GetObjects();
			if (objects == null || objects.Count == 0)
			{
				BaseLog.WriteWarn("VIBusinessViewExporter.GetObjectKeyByMoRef: objects == null or objects.Count == 0");
				return new Dictionary<string, string>();
			}
			foreach (DataSets.DBObject item in objects)
			{
				try
				{
					if (item == null)
					{
						BaseLog.WriteWarn("VIBusinessViewExporter.GetObjectKeyByMoRef: dbObj is null");
						continue;
					}
					if (item.PropertyRows == null)
					{
						BaseLog.WriteWarn("VIBusinessViewExporter.GetObjectKeyByMoRef: dbObj.PropertyRows is null");
						continue;
					}
					foreach (DataSets.ObjectPropertyRow propertyRow in item.PropertyRows)
					{
						// Rows with an empty value are logged and not added.
						if (propertyRow.PropertyID == 140 && string.IsNullOrEmpty(propertyRow.Value))
						{
							// The fallback keeps the log message well formed when the object key
							// is null.
							string arg = item.ObjRow.ObjectKey ?? string.Empty;
							BaseLog.WriteError(string.Format("VIBusinessViewExporter.GetObjectKeyByMoRef: property value moRef is null or empty for object {0}", arg));
						}
						else if (propertyRow.PropertyID == 140 && !dictionary.ContainsKey(propertyRow.Value))
						{
							dictionary.Add(propertyRow.Value, item.ObjRow.ObjectKey);
						}
					}
				}
				catch (Exception ex)
				{
					// An exception stops reading the current object's remaining rows. Entries
					// already added from earlier objects stay in the map, and the scan continues
					// with the next object.
					BaseLog.WriteError(ex);
					if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
					{
						throw;
					}
				}
			}
			return dictionary;
		}
	}
}
