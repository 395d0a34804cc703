/*
 * Gathers guest details per VM through WMI (OS name and version, DNS name, memory and IP
 * addresses) and copies them onto HvVirtualMachine objects. Results are cached per pair of caller
 * server name and Hyper-V host name. The cache for a key is filled on the first request under a
 * lock, and ResetCache drops every entry for one server. Filling runs the KVP query first, then
 * memory, then IP addresses.
 */
using System;
using System.Management;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.HyperV.Entities;
using MelneRio.DataLoader.WMI;

namespace MelneRio.DataProvider.HyperV.Inventory
{
	/// <summary>
	/// Helps us to get VM additional properties like guest OS, IP address, etc.
	/// This class must be thread-safe, because it's used by GetEntityManager/VmEnum(s)
	/// </summary>
	internal class VmPropHolder
	{
		/// <summary>
		/// Key is the server name from the caller paired with the virtualization invoker's server
		/// name; the value holds one entry per VM row found.
		/// </summary>
		private Dictionary<KeyValuePair<string, string>, List<VmInfo>> m_VmInfoCache = new Dictionary<KeyValuePair<string, string>, List<VmInfo>>();
		/// <summary>
		/// Guards the dictionary and the filling of a new list. Lists are read outside the lock
		/// once they are cached.
		/// </summary>
		private object m_Guard = new object();

		private const string m_PropName_Name = "Name";

		private class VmInfo
		{
			public string VmId = string.Empty;
			public Version OsVersion;
			public string DnsName = string.Empty;
			public string OsName = string.Empty;
			public long AssignedMemory;
			public List<string> IpAddresses = new List<string>();
		}

		/// <summary>
		/// Keys are collected first because removing from a Dictionary while enumerating it throws.
		/// </summary>
		public void ResetCache(string i_Server)
		{
			lock (m_Guard)
			{
				List<KeyValuePair<string, string>> keys = new List<KeyValuePair<string,string>>();

				foreach (KeyValuePair<KeyValuePair<string, string>, List<VmInfo>> pair in m_VmInfoCache)
				{
					// we need to cache for 'local drop'
					// because update real time task distinguishes entities by host sid
					if (pair.Key.Key == i_Server)
						keys.Add(pair.Key);
				}

				foreach (KeyValuePair<string, string> key in keys)
				{
					m_VmInfoCache.Remove(key);
				}
			}
		}

		/// <summary>
		/// If initCache throws, the key is never added, so the next call retries the WMI queries.
		/// The VM is matched by lowercased id against its Guid; with no match the VM is left
		/// unchanged.
		/// </summary>
		public void UpdateVmPropInfo(string i_ServerName, HvVirtualMachine i_Vm, WMIInvoker i_VirtInvoker, PropertyRetriever i_PropRetriever, WmiCache i_WmiCache)
		{
			List<VmInfo> vmInfo = null;
			lock (m_Guard)
			{
				KeyValuePair<string, string> key = new KeyValuePair<string,string>(i_ServerName, i_VirtInvoker.ServerName);

				if (!m_VmInfoCache.TryGetValue(key, out vmInfo))
				{
					vmInfo = new List<VmInfo>();
					initCache(i_VirtInvoker, vmInfo, i_PropRetriever, i_WmiCache);
					m_VmInfoCache.Add(key, vmInfo);
				}
			}

			if (vmInfo == null)
				return;

			foreach (VmInfo info in vmInfo)
			{
				if (info.VmId.ToLower() == i_Vm.Guid.ToLower())
				{
					i_Vm.GuestOs = info.OsName;
					i_Vm.OsVersion = info.OsVersion;
					i_Vm.DnsName = info.DnsName;
					i_Vm.IpAddress = info.IpAddresses.ToArray();
					i_Vm.AssignedMemory = info.AssignedMemory;
					break;
				}
			}
		}

		/// <summary>
		/// The KVP step runs first because it creates the entries with their VmId set. The memory
		/// and IP steps look entries up by that id.
		/// </summary>
		private void initCache(WMIInvoker i_VirtInvoker, List<VmInfo> i_VmInfo, PropertyRetriever i_PropRetriever, WmiCache i_WmiCache)
		{
			using (new TimerLog("Getting VMs props for '" + i_VirtInvoker.ServerName + "'", Log.Instance))
			{
				updateKvpInfo(i_VirtInvoker, i_VmInfo, i_PropRetriever, i_WmiCache);
				updateMemInfo(i_VirtInvoker, i_VmInfo);
				updateIpAddresses(i_VirtInvoker, i_VmInfo);
			}
		}

		private void updateMemInfo(WMIInvoker i_VirtInvoker, List<VmInfo> i_VmInfo)
		{
			string query = "SELECT Name, NumberOfBlocks FROM Msvm_Memory";

			using (ManagementObjectCollection objects = i_VirtInvoker.Invoke(query))
			{
				foreach (ManagementObject obj in objects)
				{
					// The Name column is used as the VM id and compared case-insensitively with
					// the ids from the KVP step.
					string vmId = obj[m_PropName_Name].ToString();

					VmInfo info = i_VmInfo.Find(delegate (VmInfo i_Info) { return String.Compare(i_Info.VmId, vmId, true) == 0; });

					if (info == null)
					{
						info = new VmInfo();
						i_VmInfo.Add(info);
					}

					// NumberOfBlocks is stored as is, unboxed as ulong then cast to long.
					info.AssignedMemory = (long)(ulong)obj["NumberOfBlocks"];
				}
			}
		}

		private void updateIpAddresses(WMIInvoker i_VirtInvoker, List<VmInfo> i_VmInfo)
		{
			// Only V2 reads addresses from guest network adapter configuration; otherwise they
			// come from the KVP NetworkAddressIPv4 item.
			if (!i_VirtInvoker.IsV2)
				return;

			string query = "SELECT InstanceID, IPAddresses FROM Msvm_GuestNetworkAdapterConfiguration";

			using (ManagementObjectCollection objects = i_VirtInvoker.Invoke(query))
			{
				foreach (ManagementObject obj in objects)
				{
					// vm guid is passed as instance id here

					string vmId = obj["InstanceID"].ToString().ToLower();

					// Takes the text between the first and last backslash. For example, "a\B1\c"
					// is lowercased to "a\b1\c", giving idx1=1 and idx2=4, so Substring(2, 2) is
					// "b1". With fewer than two backslashes the whole string is kept.
					int idx1 = vmId.IndexOf('\\');
					int idx2 = vmId.LastIndexOf('\\');

					if (idx1 > 0 && idx2 > 0 && idx2 > idx1)
					{
						vmId = vmId.Substring(idx1 + 1, idx2 - idx1 - 1);
					}

					VmInfo info = i_VmInfo.Find(delegate (VmInfo i_Info) { return String.Compare(i_Info.VmId, vmId, true) == 0; });

					if (info == null)
					{
						info = new VmInfo();
						i_VmInfo.Add(info);
					}

					// If IPAddresses is missing or not a string array, the exception is swallowed
					// and the entry keeps the addresses it already had.
					try
					{
						foreach (string ipAddr in (string[])obj["IPAddresses"])
							info.IpAddresses.Add(ipAddr);

					}
					catch
					{ }
				}
			}
		}

		private void updateKvpInfo(WMIInvoker i_VirtInvoker, List<VmInfo> i_VmInfo, PropertyRetriever i_PropRetriever, WmiCache i_WmiCache)
		{
			List<HvVirtualMachine.VmProp> vmProps = i_PropRetriever.GetVmProperties(i_VirtInvoker.ServerName, i_WmiCache);
			if (vmProps == null || vmProps.Count == 0)
				return;

			List<string> queries = new List<string>();
			string baseQuery = "SELECT SystemName, GuestIntrinsicExchangeItems FROM Msvm_KvpExchangeComponent";

			// When any VM is shielded, the query lists the remaining VMs by SystemName in batches
			// instead of reading every component.
			if (vmProps.Exists(delegate(HvVirtualMachine.VmProp x) { return x.IsShielded; }))
			{
				// cannot obtain properties for shielded VMs so skip them here to decrease processing time and log messages count

				StringBuilder sbQuery = new StringBuilder(baseQuery);

				int vmCount = 0;
				bool isFirst = true;

				foreach (HvVirtualMachine.VmProp vmProp in vmProps)
				{
					if (vmProp.IsShielded)
						continue;

					// The check happens before a VM is appended, so each query holds up to 11 VMs.
					// For example, 25 non-shielded VMs give queries of 11, 11 and 3.
					if (vmCount > 10)
					{
						queries.Add(sbQuery.ToString());
						sbQuery = new StringBuilder(baseQuery);
						vmCount = 0;
						isFirst = true;
					}

					if (isFirst)
					{
						sbQuery.Append(" WHERE ");
					}
					else
					{
						sbQuery.Append(" OR ");
					}

					sbQuery.Append("SystemName=\"");
					// Backslashes and double quotes are escaped for the WQL string literal. A null
					// VmId appends nothing, producing SystemName="".
					sbQuery.Append(vmProp.VmId?.Replace("\\", "\\\\").Replace("\"", "\\\""));
					sbQuery.Append("\"");

					vmCount++;
					isFirst = false;
				}

				// If every VM is shielded, no query is added and no KVP data is gathered.
				if (vmCount > 0)
					queries.Add(sbQuery.ToString());
			}
			else
			{
				queries.Add(baseQuery);
			}

			foreach (string query in queries)
			{
				using (ManagementObjectCollection objects = i_VirtInvoker.Invoke(query))
				{
					foreach (ManagementObject obj in objects)
					{
						string vmId = obj["SystemName"].ToString().ToLower();
						// A new entry is added per row without looking for an existing one, so a
						// VM returned twice gets two entries; lookups take the first.
						VmInfo info = new VmInfo();
						i_VmInfo.Add(info);

						info.VmId = vmId;

						// Each exchange item is an XML fragment whose Name and Data are read as
						// named PROPERTY values.
						string[] nodes = obj["GuestIntrinsicExchangeItems"] as string[];

						if (nodes != null)
						{
							foreach (string node in nodes)
							{
								XmlDocument doc = new XmlDocument();
								// LoadXml throws on malformed XML. That exception leaves
								// initCache, so the key is not cached.
								doc.LoadXml(node);

								string propVal = getNodeValue(doc, m_PropName_Name);

								switch (propVal)
								{
									case "OSVersion":
										string value = getNodeValue(doc, "Data");
										try
										{
											info.OsVersion = null;		// Hot-fix #23
											info.OsVersion = new Version(value);
										}
										catch (Exception e)
										{
											Log.Instance.Error(e, "Unable to get OS version (" + value + ")");
										}
										break;

									case "FullyQualifiedDomainName":
										info.DnsName = getNodeValue(doc, "Data");
										break;

									case "OSName":
										info.OsName = getNodeValue(doc, "Data");
										break;

									case "NetworkAddressIPv4":
										// because Server 2012 native drivers fucks the sky under us
										if (!i_VirtInvoker.IsV2)
										{
											string ipstr = getNodeValue(doc, "Data");

											if (!string.IsNullOrEmpty(ipstr))
											{
												// The data is a semicolon-separated list, appended
												// without trimming.
												string[] ipAddrs = ipstr.Split(';');
												info.IpAddresses.AddRange(ipAddrs);
											}
										}
										break;

									default:
										break;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Selects the VALUE text of the PROPERTY whose NAME attribute equals i_NodeName; returns
		/// an empty string when there is none.
		/// </summary>
		private string getNodeValue(XmlDocument i_Doc, string i_NodeName)
		{
			XmlNode node = i_Doc.SelectSingleNode("//PROPERTY[@NAME=\"" + i_NodeName + "\"]/VALUE/text()");

			if (node == null)
				return string.Empty;

			return node.Value;
		}
	}
}
