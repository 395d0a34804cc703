/*
 * Fills PerfData from two WMI classes read through an invoker instead of RPM monitors, reusing the
 * base class's static category table and counter filter. On the first Load it builds a map from
 * counter id to category and counter name out of "PerfCounterId" instances. Every Load then reads
 * "PerfCounterData" instances, each holding parallel arrays of instance names and values. Each
 * name and value pair goes to counter2Prop, which merges values of one category and instance into
 * a single PropData.
 */
namespace MelneRio.DataLoader.Performance.InternalWmi
{
	using System;
	using System.Collections.Generic;
	using System.Management;
	using MelneRio.DataLoader.WMI;
	using MelneRio.DataProvider.Api;

	/// <summary>
	/// The only difference between RPM loader and Internal loader is monitors implementation
	/// another difference is not so common, so it doesn't has any sense to redefine
	/// RPM class, thus inheritance.
	/// </summary>
	internal class PerfInternalWmiLoader : MelneRio.DataLoader.Performance.RPM.PerfRpmLoader
	{
		private WMIInvoker m_CylenoMiInvoker;
		private WMIInvoker m_VirtInvoker;
		/// <summary>
		/// Built on this loader's first Load and reused afterwards. It keeps only ids whose
		/// category text is a key of the base category table.
		/// </summary>
		private Dictionary<int, KeyValuePair<PerfCategoryInfo.PerfCategory, string>> m_IdToNameMap;
		private int m_CpuCount = 1;

		/// <summary>
		/// The base class gets a null IRpm. The overriding Load never reaches the base Load, which
		/// is what uses it.
		/// </summary>
		public PerfInternalWmiLoader(WMIInvoker i_CylenoMiInvoker, WMIInvoker i_VirtInvoker, IBaseLogger i_Log, int i_CpuCount)
			: base(null, i_Log)
		{
			m_CylenoMiInvoker = i_CylenoMiInvoker;
			m_VirtInvoker = i_VirtInvoker;
			m_CpuCount = i_CpuCount;
		}

		public override void Load(PerfQuery i_Query, PerfData i_Performance)
		{
			m_Performance = i_Performance;
			// m_Query must be set before counter2Prop runs, since the base class's validity check
			// reads it.
			m_Query = i_Query;
			if (m_IdToNameMap == null)
			{
				m_IdToNameMap = new Dictionary<int, KeyValuePair<PerfCategoryInfo.PerfCategory, string>>();
				foreach (ManagementObject objInstance in m_CylenoMiInvoker.GetInstances("PerfCounterId"))
				{
					PerfCategoryInfo.PerfCategory category;
					if (!m_RpmTypeToCategory.TryGetValue(objInstance["Category"].ToString(), out category))
					{
						continue;
					}

					int id = Convert.ToInt32(objInstance["Id"]);
					// Indexer assignment, so a repeated id keeps the last name seen.
					m_IdToNameMap[id] = new KeyValuePair<PerfCategoryInfo.PerfCategory, string>(category, objInstance["Name"].ToString());
				}
			}

			foreach (ManagementObject objInstance in m_CylenoMiInvoker.GetInstances("PerfCounterData"))
			{
				// An id missing from the map is skipped. This includes ids that
				// were filtered out above.
				KeyValuePair<PerfCategoryInfo.PerfCategory, string> idPair;
				if (!m_IdToNameMap.TryGetValue(Convert.ToInt32(objInstance["Id"]), out idPair))
				{
					continue;
				}
				List<PropData> data;
				// An existing list is reused, so several data rows of one category add to the same
				// list. The list is created even if the row then adds nothing.
				if (!m_Performance.Result.TryGetValue(idPair.Key, out data))
				{
					data = new List<PropData>();
					m_Performance.Result[idPair.Key] = data;
				}

				object oInstances = objInstance["Instances"];
				object oValues = objInstance["Values"];

				if (oInstances != null && oValues != null)
				{
					string[] sInstances = oInstances as string[];
					double[] dValuesTmp = oValues as double[];
					double[] dValues = dValuesTmp ?? null;

					// Both arrays must be present, non-empty and equal in length. For example, 3
					// instance names with 2 values add nothing.
					if (sInstances != null && (dValuesTmp != null) && sInstances.Length > 0 &&
						dValues.Length > 0 && sInstances.Length == dValues.Length)
					{
						for (int i = 0, ubount = sInstances.Length; i < ubount; ++i)
						{
							string instanceName = this.prepareInstanceName(sInstances[i]);
							// Looking up by instance name merges different counter ids of the same
							// instance into one PropData.
							PropData propData = data.Find(existing => { return existing.Instance == instanceName; });
							if (propData == null)
							{
								propData = new PropData(instanceName);
								data.Add(propData);
							}

							counter2Prop(idPair.Key, idPair.Value, instanceName, dValues[i], propData);
						}
					}
				}
			}
		}
	}
}
