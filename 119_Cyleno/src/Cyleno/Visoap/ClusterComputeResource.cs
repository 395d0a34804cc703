/*
 * Wraps a cluster managed object: the static property lists name the paths to request from the
 * property collector, and the internal constructor copies the returned values out of an
 * ObjectContentAccessor into fields exposed by read-only properties. Nothing is re-read after
 * construction, so the values are a snapshot of that one fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using _PerfHelperAPI;
using Newtonsoft.Json.Linq;
using Utilities;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap;

public class ClusterComputeResource : MoRef, ICluster, IMoRef
{
	public const string Type = "ClusterComputeResource";

	internal const string prop_cfg = "configuration";

	internal const string prop_cfg_ex = "configurationEx";

	internal const string prop_cfg_das_enabled = "configuration.dasConfig.enabled";

	internal const string prop_cfg_drs_enabled = "configuration.drsConfig.enabled";

	internal const string prop_sum_totalCpu = "summary.totalCpu";

	internal const string prop_sum_totalMem = "summary.totalMemory";

	internal const string prop_sum_numHost = "summary.numHosts";

	internal const string prop_sum_numCpuCores = "summary.numCpuCores";

	internal const string prop_summary = "summary";

	protected string m_Name;

	protected bool m_IsDasEnabled;

	protected bool m_IsDrsEnabled;

	protected long m_TotalCpu;

	protected long m_TotalMemory;

	protected int m_HostCount;

	protected int m_CpuCoreCount;

	/// <summary>
	/// Rebuilt on every read, so each caller gets a fresh array; prop_name and prop_parent come
	/// from MoRef, and the other entries match this class's constants.
	/// </summary>
	protected static string[] UniquePropertyNames => new string[10] { "configuration", prop_name, prop_parent, "configuration.dasConfig.enabled", "configuration.drsConfig.enabled", "summary.totalCpu", "summary.totalMemory", "summary.numHosts", "summary.numCpuCores", "summary" };

	public static PropertySpec PropertySpec => CreatePropertySpec("ClusterComputeResource", VIPropertyNames);

	/// <summary>
	/// Base MoRef names followed by this class's, merged by
	/// ListHelper.ConcatenateArraysWithDeduplication; configurationEx is not in this list and is
	/// added only by GetVIPropertyNames.
	/// </summary>
	public static string[] VIPropertyNames => ListHelper.ConcatenateArraysWithDeduplication(MoRef.UniquePropertyNames, UniquePropertyNames);

	public string Name => m_Name;

	public int CpuCoreCount => m_CpuCoreCount;

	public int HostCount => m_HostCount;

	public long TotalMemory => m_TotalMemory;

	public long TotalCpu => m_TotalCpu;

	public bool IsDrsEnabled => m_IsDrsEnabled;

	public bool IsDasEnabled => m_IsDasEnabled;

	internal ClusterComputeResource(ObjectContentAccessor i_Content)
		: base(i_Content)
	{
		m_Name = i_Content.Find<string>("name");
		m_IsDasEnabled = i_Content.Find<bool>("configuration.dasConfig.enabled");
		m_IsDrsEnabled = i_Content.Find<bool>("configuration.drsConfig.enabled");
		// Total CPU is read as an int and widened into the long field; the core count below is
		// read as a short and widened to int.
		m_TotalCpu = i_Content.Find<int>("summary.totalCpu");
		m_TotalMemory = i_Content.Find<long>("summary.totalMemory");
		m_HostCount = i_Content.Find<int>("summary.numHosts");
		m_CpuCoreCount = i_Content.Find<short>("summary.numCpuCores");
	}

	public static string[] GetVIPropertyNames(CApiVersion version)
	{
		List<string> list = new List<string>(VIPropertyNames);
		// Copying into a list first leaves VIPropertyNames untouched; when
		// version.Is25Compatible() holds, configurationEx is appended.
		if (version.Is25Compatible())
		{
			list.Add("configurationEx");
		}

		return list.ToArray();
	}

	public static bool IsThisType(string moRefType)
	{
		// Ordinal, case-sensitive comparison, so only the exact spelling matches.
		return "ClusterComputeResource" == moRefType;
	}
}
