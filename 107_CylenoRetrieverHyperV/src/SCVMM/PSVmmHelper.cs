/*
 * Wraps SCVMM PowerShell cmdlets, run through the base class's Invoker, for inventory reads and
 * for tag and custom-property writes. The server object from Get-SCVMMServer is fetched lazily by
 * VMMServer and cached in m_VMMServer. Most cmdlet-running methods clear that cache on failure, so
 * the next access reconnects. The registry-read local console version drives CheckCompatibility
 * and the Is2008 guards on custom-property writes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation.Runspaces;
using System.Management.Automation;
using Microsoft.Win32;
using Utilities;
using Cyleno.Retriever.HyperV.WMI.Inventory;
using MelneRio.KeyGenerator;
using DataSets;

namespace Cyleno.Retriever.HyperV.SCVMM
{
	internal class PSVmmHelper : PSHelper
	{
		/// <summary>
		/// Cached result of Get-SCVMMServer; null means the next VMMServer read runs getServer
		/// again.
		/// </summary>
		private PSObject m_VMMServer;

        public PSVmmHelper(string servername, int port, Credentials creds) : base(servername, port, creds)
		{
		}

		public void CheckCompatibility()
		{
            BaseLog.WriteInfo("Check Compatibility...");

			// Only the first character of each version is compared: server "3.1.x" with local
			// "3.2.x" passes, "4.0" against "3.2" throws. _localVersion stays "2.0" when the
			// registry has no ProductVersion.
			string srvVersion = ServerVersion.Substring(0,1);
			if (!srvVersion.Equals(_localVersion.Substring(0,1)))
				throw new ApplicationException("Installed version of SCVMM Admin Console is not compatible with existing SCVMM Server.");

			BaseLog.WriteInfo("Check Compatibility complete.");
		}

		public string ServerVersion => VMMServer.Properties["ProductVersion"].Value.ToString();

		private string _localVersion = "2.0";

		protected override void initializeVersion()
		{
			try
			{
				BaseLog.WriteInfo("PSVmmHelper.initializeVersion()");
				string registrySubkey = @"Software\Microsoft\Microsoft System Center Virtual Machine Manager Administrator Console\Setup";
				// OpenSubKey yields null when the console's setup key is absent; GetValue then
				// throws NullReferenceException, reported below as a missing console install.
				var versionKey = RegistryKey
					.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32)
					.OpenSubKey(registrySubkey);

				BaseLog.WriteInfo("Key opened. Try to get product version...");

				int intVersion = 2;
				var objVersion = versionKey.GetValue("ProductVersion");
				if (objVersion != null)
				{
					BaseLog.WriteInfo("ProductVersion: {0}", objVersion);
					_localVersion = objVersion.ToString();
					// Takes the part before the first dot, e.g. "3.2.7510.0" gives 3 and so
					// _is2008 false; a missing value keeps 2, marking the install as 2008.
					intVersion = int.Parse(_localVersion.Substring(0, _localVersion.IndexOf('.')));
				}
				else
				{
					BaseLog.WriteInfo("ProductVersion is null.");
				}

				_is2008 = intVersion == 2;
			} 
			catch (NullReferenceException ex)
			{
				BaseLog.WriteError("Failed to find SCVMM install path registry key");
				throw new Exception(string.Format("Cannot add Microsoft SCVMM Server. Please install Microsoft SCVMM Console on machine '{0}' and try again.", Environment.MachineName));
			}
			catch (Exception ex)
			{
				BaseLog.WriteError("Failed to access SCVMM server", ex);
				throw new Exception(string.Format("{0}", ex.Message));
			}

			_isInitializedVersion = true;
		}

		private void getServer()
		{
			BaseLog.WriteInfo("PSVmmHelper.getServer()");
			List<CommandParameter> pms = new List<CommandParameter>();
			// ServerName is passed through UriBuilder and only its Host part is sent as
			// ComputerName.
			pms.Add(new CommandParameter("ComputerName", new UriBuilder(string.Empty, ServerName).Host));
			// Credential and Port are added only when a user name is set and the port is positive;
			// otherwise the cmdlet's defaults apply.
			if (Creds != null && !string.IsNullOrEmpty(Creds.User))
			{
				pms.Add(createCredParameter("Credential"));
			}

			if (Port > 0)
			{
				pms.Add(new CommandParameter("Port", Port));
			}

			try
			{
				BaseLog.WriteInfo("Invoke Get-SCVMMServer...");
				Collection<PSObject> result = Invoker.Invoke("Get-SCVMMServer", pms.ToArray());
				BaseLog.WriteInfo("Get-SCVMMServer invoked. GetObject...");
				m_VMMServer = Invoker.GetObject(result);
				BaseLog.WriteInfo("GetObject complete.");
			}
			catch (CommandNotFoundException ex)
			{
				// A missing cmdlet is reported as a console/server mismatch; the thrown
				// ApplicationException does not carry the inner exception.
				BaseLog.WriteError(
					"Installed version of SCVMM Admin Console might not be compatible with existing SCVMM Server." +
					" Please restart Cyleno ONE Reporter server and try again.", ex);
				throw new ApplicationException(
					"Installed version of SCVMM Admin Console might not be compatible with existing SCVMM Server." +
					" Please restart Cyleno ONE Reporter server and try again.");
			}
		}

		/// <summary>
		/// Doubles single quotes so the value fits inside a PowerShell single-quoted string, e.g.
		/// vmm'01 becomes vmm''01; null gives null, which string.Format renders as empty.
		/// </summary>
		private static string quoteLiteral(object value)
		{
			return value?.ToString().Replace("'", "''");
		}

		public IList<PSObject> GetAllVms()
		{
			try
			{
				Collection<PSObject> result = Invoker.Invoke("Get-VM");
				return result;
			}
			catch (Exception)
			{
				// Clearing the cached server makes the next VMMServer access call Get-SCVMMServer
				// again; the catch blocks below do the same.
				m_VMMServer = null;
				throw;
			}
		}

		/// <summary>
		/// Keeps, in original order, only objects whose VirtualizationPlatform string
		/// HyperVHelper.IsHyperVPlatform accepts.
		/// </summary>
		private Collection<PSObject> getOnlyHyperVObjects(Collection<PSObject> objects)
		{
			Collection<PSObject> result = new Collection<PSObject>();
			foreach (PSObject obj in objects)
			{
				string platform = obj.Properties["VirtualizationPlatform"].Value.ToString();
				if (HyperVHelper.IsHyperVPlatform(platform))
				{
					result.Add(obj);
				}
			}

			return result;
		}

		/// <summary>
		/// Hyper-V VMs keyed from VMId, HostName and Name; when two VMs yield the same key, the
		/// first one seen is kept.
		/// </summary>
		public Dictionary<string, PSObject> GetHyperVVms()
		{
			IList<PSObject> vms = GetAllVms();
			Dictionary<string, PSObject> result1 = new Dictionary<string, PSObject>();
			foreach (PSObject obj in vms)
			{
				string platform = obj.Properties["VirtualizationPlatform"].Value.ToString();
				if (HyperVHelper.IsHyperVPlatform(platform))
				{
					string key = ObjectKeyGenerator.GenerateSCVMM_VMKey(obj.Properties["VMId"].Value, obj.Properties["HostName"].Value, obj.Properties["Name"].Value);
					if (!result1.ContainsKey(key))
						result1.Add(key, obj);
				}
			}

			return result1;
		}

		public void SetVMTag(VM vm)
		{
			if (string.IsNullOrEmpty(vm.SCVMMId))
			{
				throw new InvalidOperationException("Tags for VM is SCVMM feature");
			}

			SetVMTag(vm.SCVMMId, vm.SCVMMTag);
		}

		public void SetVMTag(string vmID, string tag)
		{
			if (vmID == null)
			{
				throw new ArgumentNullException("vmID");
			}

			try
			{
				// Set-VM takes the VM object, so it is looked up by ID first; an empty result
				// throws, which the catch turns into a server reset and rethrow.
				Collection<PSObject> result = Invoker.Invoke("Get-VM", new CommandParameter("ID", vmID));
				if (result == null || result.Count == 0)
				{
					throw new Exception("VM not found");
				}

				Invoker.Invoke("Set-VM", new CommandParameter("VM", result[0]), new CommandParameter("Tag", tag));
			}
			catch (Exception)
			{
				m_VMMServer = null;
				throw;
			}
		}

		/// <summary>
		/// Best effort: only the 2008 check reaches the caller; lookup or write failures are
		/// swallowed after resetting the cached server.
		/// </summary>
		[Obsolete]
		public void SetCustomProperty(VIObjectType objectType, string objectId, string propName, string propValue)
		{
			if (Is2008)
			{
				throw new Exception("Writing custom properties to SCVMM 2008 is not supported");
			}

			try
			{
				Collection<PSObject> psObject = null;
				if (objectType == VIObjectType.VM)
				{
					psObject = Invoker.Invoke("Get-VM", "ID", objectId);
				}
				else if (objectType == VIObjectType.HostSystem)
				{
					psObject = Invoker.Invoke("Get-VMHost", "ID", objectId);
				}
				else if (objectType == VIObjectType.ClusterComputeResource)
				{
					// Clusters are found by Name, so objectId must hold the cluster name; any
					// other objectType leaves psObject null and nothing is written.
					psObject = Invoker.Invoke("Get-VMHostCluster", "Name", objectId);
				}

				Collection<PSObject> psCustomProperty = Invoker.Invoke("Get-SCCustomProperty", "Name", propName);
				// Writes only when both the object and the named custom property exist, using the
				// first match of each.
				if (psObject != null && psObject.Count > 0 && psCustomProperty != null && psCustomProperty.Count > 0)
				{
					Invoker.Invoke("Set-SCCustomPropertyValue", new CommandParameter("InputObject", psObject[0]), new CommandParameter("CustomProperty", psCustomProperty[0]), new CommandParameter("Value", propValue));
				}
			}
			catch (Exception)
			{
				m_VMMServer = null;
				// caller ignores error
			}
		}

		/// <summary>
		/// Returns silently on null arguments and on a 2008 install; failures reset the cached
		/// server and are not rethrown.
		/// </summary>
		public void SetCustomPropertyValue(PSObject psObject, PSObject psCustomProperty, string propValue)
		{
			if (psObject == null || psCustomProperty == null)
			{
				// ignore
				return;
			}

			try
			{
				if (!Is2008)
				{
					Invoker.Invoke("Set-SCCustomPropertyValue", new CommandParameter("InputObject", psObject), new CommandParameter("CustomProperty", psCustomProperty), new CommandParameter("Value", propValue));
				}
			}
			catch (Exception)
			{
				m_VMMServer = null;
				// caller ignores error
			}
		}

		public void AddMemberToCustomProperty(PSObject psCustomProperty, string member)
		{
			if (psCustomProperty == null)
			{
				// ignore
				return;
			}

			try
			{
				if (!Is2008)
				{
					Invoker.Invoke("Set-SCCustomProperty", new CommandParameter("CustomProperty", psCustomProperty), new CommandParameter("AddMember", member));
				}
			}
			catch (Exception)
			{
				m_VMMServer = null;
				// caller ignores error
			}
		}

		public Collection<PSObject> GetCustomProperties()
		{
			try
			{
				Collection<PSObject> result = Invoker.Invoke("Get-SCCustomProperty");
				return result;
			}
			catch (Exception)
			{
				m_VMMServer = null;
				throw;
			}
		}

		public Collection<PSObject> CreateCustomProperty(string name, string description, string[] types)
		{
			if (Is2008)
			{
				throw new Exception("Writing custom properties to SCVMM 2008 is not supported");
			}

			List<CommandParameter> pms = new List<CommandParameter>();
			pms.Add(new CommandParameter("Name", name));
			if (!string.IsNullOrEmpty(description))
			{
				pms.Add(new CommandParameter("Description", description));
			}

			// types goes in as the AddMember value, naming the object kinds the new property
			// applies to.
			pms.Add(new CommandParameter("AddMember", types));

			try
			{
				Collection<PSObject> result = Invoker.Invoke("New-SCCustomProperty", pms.ToArray());
				return result;
			}
			catch (Exception)
			{
				m_VMMServer = null;
				throw;
			}
		}

		public Collection<PSObject> GetRawHosts()
		{
			try
			{
				// Reading VMMServer connects if needed; if it still yields null, an empty
				// collection is returned.
				if (VMMServer != null)
				{
					string command = string.Format("Get-VMHost -VMMServer '{0}'", quoteLiteral(VMMServer.Properties["Name"].Value));

					Collection<PSObject> result = Invoker.Invoke(command);
					return getOnlyHyperVObjects(result);
				}
			}
			catch (Exception)
			{
				m_VMMServer = null;
				throw;
			}

			return new Collection<PSObject>();
		}

		public Collection<PSObject> GetHosts()
		{
			try
			{
				if (VMMServer != null)
				{
					// Projects each host to a few fields plus calculated ClusterID, ClusterName
					// and HostGroupID from the nested HostCluster and VMHostGroup; doubled braces
					// are string.Format escapes that become single braces.
					string command = string.Format("Get-VMHost -VMMServer '{0}' | select ID, ComputerName, DomainName, VirtualizationPlatform, CustomProperty,\r\n" +
		                                           "@{{n='ClusterID'; e={{$_.HostCluster.ID}}}}, \r\n" +
		                                           "@{{n='ClusterName'; e={{$_.HostCluster.Name}}}}, \r\n" +
		                                           "@{{n='HostGroupID'; e={{$_.VMHostGroup.ID}}}}", quoteLiteral(VMMServer.Properties["Name"].Value));

					Collection<PSObject> result = Invoker.Invoke(command);
					return getOnlyHyperVObjects(result);
				}
			}
			catch (Exception)
			{
				m_VMMServer = null;
				throw;
			}

			// VMMServer is null
			return new Collection<PSObject>();
		}

		public Collection<PSObject> GetClusters()
		{
			try
			{
				string command = "Get-VmHostCluster";
				Collection<PSObject> result = Invoker.Invoke(command);
				return getOnlyHyperVObjects(result);
			}
			catch (Exception)
			{
				m_VMMServer = null;
				throw;
			}
		}

		public Collection<PSObject> GetShares()
		{
			try
			{
				string command = "Get-SCStorageFileShare";
				Collection<PSObject> result = Invoker.Invoke(command);
				return result;
			}
			catch (Exception)
			{
				m_VMMServer = null;
				throw;
			}
		}

		public Collection<PSObject> GetHostGroups()
		{
			try
			{
				string command = String.Format("Get-VMHostGroup -VMMServer '{0}'  | select ID, Name, @{{n=\"ParentHostGroupID\"; e={{$_.parenthostgroup.id}}}}", quoteLiteral(VMMServer.Properties["Name"].Value));
				Collection<PSObject> result = Invoker.Invoke(command);
				return result;
			}
			catch (Exception)
			{
				m_VMMServer = null;
				throw;
			}
		}

		/// <summary>
		/// Connects on first access, or after any reset, through getServer.
		/// </summary>
		public PSObject VMMServer
		{
			get
			{
				if (m_VMMServer == null)
				{
					getServer();
				}

				return m_VMMServer;
			}
		}

		/// <summary>
		/// Calls getServer unconditionally, replacing any cached server object.
		/// </summary>
		public void Initialize()
		{
			getServer();
		}
	}

	/// <summary>
	/// Connects with the given credentials and lists each host from GetHosts as one tab-separated
	/// line.
	/// </summary>
	public class Test
	{
		public static string Do(string server, int port, string user, string pass)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			PSVmmHelper psHelper = new PSVmmHelper(server, port, new Credentials(user, pass));
			foreach (PSObject obj in psHelper.GetHosts())
			{
				string computerName = obj.Properties["ComputerName"].Value.ToString();
				string domainName = obj.Properties["DomainName"].Value.ToString();
				// These calculated columns may be null and print as "null"; ComputerName and
				// DomainName are converted directly.
				string clusterId = NullStr(obj.Properties["ClusterID"].Value);
				string clusterName = NullStr(obj.Properties["ClusterName"].Value);
				string hostGroupId = NullStr(obj.Properties["HostGroupID"].Value);

				sb.AppendFormat("{0} \t {1} \t {2} \t {3} \t {4}", computerName, domainName, clusterId, clusterName, hostGroupId);
				sb.AppendLine();
			}

			return sb.ToString();
		}

		/// <summary>
		/// Returns the value's string form, or the literal text "null" for a null value.
		/// </summary>
		public static string NullStr(object val)
		{
			if (val != null)
				return val.ToString();

			return "null";
		}
	}
}
