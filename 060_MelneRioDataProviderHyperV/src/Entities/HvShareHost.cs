using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;

namespace MelneRio.DataProvider.HyperV.Entities
{
   /// <summary>
   /// A file server whose SMB shares hold VM disks. Its value is the server name in lower case, so paths that spell
   /// the server differently reach one entity; it sits under the cluster (or the standalone host) whose VMs use it.
   /// </summary>
   class HvShareHost : NamedMoRef, IHvShareHost
   {
      public new const string MoRefType = "HvShareHost";

      private readonly string m_Name;

      public HvShareHost(string i_Name, IMoRef i_Parent)
      {
         m_Name = i_Name;
         Parent = i_Parent;
         Type = MoRefType;
         Value = GetMorefValue(i_Name);
      }

      public override string Name => m_Name;

      public IMoRef Parent { get; }

      public static string GetMorefValue(string i_Name) => i_Name.ToLowerInvariant();

      /// <summary>
      /// Names are the same server when they are equal without regard to case, or when one of them is a short name
      /// and it is the first label of the other (fs01 and fs01.lab.test).
      /// </summary>
      public static bool IsNamesEqual(string i_Name1, string i_Name2)
      {
         if (string.Equals(i_Name1, i_Name2, StringComparison.OrdinalIgnoreCase))
            return true;
         if (i_Name1.Contains('.') && i_Name2.Contains('.'))
            return false;
         return string.Equals(i_Name1.Split('.')[0], i_Name2.Split('.')[0], StringComparison.OrdinalIgnoreCase);
      }
   }
}
