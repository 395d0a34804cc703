/*
 * Wraps a named switch as a managed-object reference tied to its host, with a Value built from the
 * host's value and the switch key.
 */
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;

namespace MelneRio.DataProvider.HyperV.Entities
{
   internal class HvVirtualSwitch : MoRef, IHvVirtualSwitch
   {
      public static string MoRefType
      {
         get
         {
            return "HvVirtualSwitch";
         }
      }

      public string Name { get; }
      public IHvHost Host { get; }

      public HvVirtualSwitch(string name, string key, IHvHost host)
      {
         Type = MoRefType;
         // Lowercasing the key keeps the reference value stable when the key's case varies; for
         // example, host value "h1" and key "ABC" give "h1_abc".
         Value = host.Value + "_" + key.ToLower();

         Name = name;
         Host = host;
      }
   }
}
