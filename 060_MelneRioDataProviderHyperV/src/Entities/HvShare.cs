using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Management.Automation;
using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;
using MelneRio.DataProvider.HyperV.Inventory;

namespace MelneRio.DataProvider.HyperV.Entities
{
   /// <summary>
   /// An SMB share of a file server (HvShareHost) that holds VM disks. Its value is the share name in lower case
   /// joined to the share host's value. Size and free space come from the volume that holds the share's folder on
   /// the file server, or from the SCVMM file share when SCVMM knows it; a share of a clustered file server on a
   /// cluster shared volume is highly available, and its performance is read through the cluster.
   /// </summary>
   class HvShare : NamedMoRef, IHvShare
   {
      public class ShareProp
      {
         public string LocalPath = string.Empty;
         public ulong Capacity;
         public ulong FreeSpace;
         public bool IsHa;
         public string ClusterName = string.Empty;
         public string CsvName = string.Empty;
      }

      public class RetrievePropsCtx
      {
         public readonly HvShare Share;
         public readonly WmiCache WmiCache;
         public readonly bool CheckHa;

         public RetrievePropsCtx(HvShare i_Share, WmiCache i_WmiCache, bool i_CheckHa)
         {
            Share = i_Share;
            WmiCache = i_WmiCache;
            CheckHa = i_CheckHa;
         }
      }

      public new const string MoRefType = "HvShare";

      private readonly string m_Name;
      private readonly NamedMoRef m_ShareHost;
      private readonly List<string> m_VhdPaths = new List<string>();
      private readonly List<IMoRef> m_Vms = new List<IMoRef>();
      private ulong m_ProvisionedSpace;

      public HvShare(Service i_Service, WmiCache i_WmiCache, string i_Name, NamedMoRef i_ShareHost, bool i_CheckHa,
         PropertyRetriever i_PropRetriever, PSObject i_ScvmmShare)
      {
         m_Name = i_Name;
         m_ShareHost = i_ShareHost;
         Type = MoRefType;
         Value = GetMorefValue(i_Name, i_ShareHost);

         var props = i_PropRetriever.GetShareProperties(this, i_WmiCache, $@"\\{ServerName}\{Name}", i_CheckHa);
         if (props != null)
         {
            Capacity = props.Capacity;
            DiskFreeSpace = props.FreeSpace;
            IsHa = props.IsHa;
            ClusterName = props.ClusterName;
            CsvName = props.CsvName;
         }
         // SCVMM's file share gives the sizes when the file server itself does not answer.
         if (i_ScvmmShare != null && Capacity == 0)
         {
            Capacity = Convert.ToUInt64(i_ScvmmShare.Properties["Capacity"]?.Value ?? 0UL);
            DiskFreeSpace = Convert.ToUInt64(i_ScvmmShare.Properties["FreeSpace"]?.Value ?? 0UL);
         }
      }

      public override string Name => m_Name;

      /// <summary>
      /// The file server's name.
      /// </summary>
      public string ServerName => m_ShareHost.Name;

      public IMoRef Parent => m_ShareHost;
      public bool IsHa { get; }
      public string ClusterName { get; } = string.Empty;
      public string CsvName { get; } = string.Empty;
      public ulong Capacity { get; }
      public ulong DiskFreeSpace { get; }
      public uint ProvisionedSpace => (uint)Math.Min(m_ProvisionedSpace, uint.MaxValue);
      public string[] VhdPaths => m_VhdPaths.ToArray();
      public IMoRef[] Vms => m_Vms.ToArray();

      public static string GetMorefValue(string i_ShareName, NamedMoRef i_ShareHost) =>
         $"{i_ShareName.ToLowerInvariant()}_{i_ShareHost.Value}";

      /// <summary>
      /// Records a VM disk (its formatted path) on the share; the disk's size counts towards the space provisioned
      /// on the share once.
      /// </summary>
      public void AddVmVhdPath(HvVirtualMachine i_Vm, string i_VhdPath)
      {
         if (!m_Vms.Contains(i_Vm))
            m_Vms.Add(i_Vm);
         if (m_VhdPaths.Contains(i_VhdPath, StringComparer.OrdinalIgnoreCase))
            return;
         m_VhdPaths.Add(i_VhdPath);
         var vhd = i_Vm.VHDs?.FirstOrDefault(v => string.Equals(v.FormattedPath, i_VhdPath, StringComparison.OrdinalIgnoreCase));
         if (vhd != null)
            m_ProvisionedSpace += (ulong)Math.Max(vhd.MaxInternalSize, 0);
      }

      /// <summary>
      /// Reads the share on its file server: its folder (Win32_Share), the volume that holds it (the longest
      /// Win32_Volume name the folder starts with) and, when asked, the file server's cluster: a share on a cluster
      /// shared volume (under ClusterStorage) of a clustered file server is highly available.
      /// </summary>
      public static ShareProp RetrieveProps(string i_SharePath, ConnectionHolder i_Connections, object i_Context)
      {
         var ctx = (RetrievePropsCtx)i_Context;
         using (var timer = new TimerLog($"Getting share properties for '{i_SharePath}'", Log.Instance))
         {
            var result = new ShareProp();
            try
            {
               var cimv2 = i_Connections.GetInvoker(ctx.Share.ServerName, WmiNamespace.CIMV2);
               var share = cimv2.InvokeFirst($"SELECT Name, Path FROM Win32_Share WHERE Name = '{ctx.Share.Name.Replace("'", "\\'")}'");
               result.LocalPath = share?["Path"]?.ToString() ?? string.Empty;

               ManagementBaseObject volume = null;
               foreach (ManagementBaseObject item in cimv2.Invoke("SELECT Name, Capacity, FreeSpace FROM Win32_Volume"))
               {
                  string name = item["Name"]?.ToString() ?? string.Empty;
                  if (name.Length > 0 && (result.LocalPath + "\\").StartsWith(name, StringComparison.OrdinalIgnoreCase)
                      && (volume == null || name.Length > volume["Name"].ToString().Length))
                     volume = item;
               }
               if (volume != null)
               {
                  result.Capacity = Convert.ToUInt64(volume["Capacity"] ?? 0UL);
                  result.FreeSpace = Convert.ToUInt64(volume["FreeSpace"] ?? 0UL);
               }

               if (ctx.CheckHa && volume != null && volume["Name"].ToString().IndexOf(@"\ClusterStorage\", StringComparison.OrdinalIgnoreCase) > 0)
               {
                  var cluster = i_Connections.GetInvoker(ctx.Share.ServerName, WmiNamespace.MsCluster).InvokeFirst("SELECT Name FROM MSCluster_Cluster");
                  if (cluster != null)
                  {
                     result.IsHa = true;
                     result.ClusterName = cluster["Name"].ToString();
                     result.CsvName = volume["Name"].ToString().TrimEnd('\\');
                  }
               }
            }
            catch (Exception e)
            {
               timer.Error(e, $"Failed to gather share properties for: {i_SharePath}");
               throw;
            }
            return result;
         }
      }
   }
}
