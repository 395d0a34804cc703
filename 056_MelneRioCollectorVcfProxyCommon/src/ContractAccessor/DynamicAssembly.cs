/*
 * Builds, in the static constructor on first use, one run-only dynamic assembly and module for
 * types emitted at runtime, named after the assembly holding RemoteContractAccessorTypeBuilder
 * plus "_Runtime", with its version.
 */
using System.Reflection;
using System.Reflection.Emit;

namespace MelneRio.Collector.Vcf.Proxy.Common.ContractAccessor
{
   public static class DynamicAssembly
   {
      static DynamicAssembly()
      {
         var name    = typeof(RemoteContractAccessorTypeBuilder<,>).Assembly.GetName();
         var newName = new AssemblyName(name.Name + "_Runtime") { Version = name.Version };

         AssemblyBuilder = AssemblyBuilder.DefineDynamicAssembly(newName, AssemblyBuilderAccess.Run);
         ModuleBuilder   = AssemblyBuilder.DefineDynamicModule(newName.Name!);
      }

      public static readonly AssemblyBuilder AssemblyBuilder;
      public static readonly ModuleBuilder   ModuleBuilder;
   }
}
