/*
 * Lists the kinds of host, exposed to COM with explicit numbers so each value stays fixed; Unknown
 * is 0 and so the default.
 */
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   /// <summary>
   /// Host types
   /// </summary>
   [
      ComVisible(true),
      Guid("6503F1D8-2338-40D9-9532-0F47113C0752"),
   ]
   public enum HostTypes
   {
      Unknown = 0,
      VirtualCenter = 1,
      ESX = 2,
      HyperV_Host = 3,
      HyperV_Cluster = 4,
      HyperV_SCVMM = 5,
      BackupEnterpriseManager = 6,
      BackupServer = 7,
      vCloudDirector = 8,
   }
}
