/*
 * Gives each setup extension its own assembly load context, resolving managed and native
 * dependencies from the dependency manifest next to the extension's main assembly. Anything the
 * resolver cannot map returns null or zero, and the runtime then falls back to the default context
 * for it.
 */
using Microsoft.Extensions.Logging;
using System.Reflection;
using System.Runtime.Loader;
using Cyleno.Setup.Extensions.Host;
using Cyleno.Setup.Extensions.Host.Log;

namespace Cyleno.Setup.Extensions.Host
{
    internal class AssemblyLoader : AssemblyLoadContext
    {
        /// <summary>
        /// Created when the loader is constructed; if the shared factory is not set by then, it
        /// stays null and nothing here is logged.
        /// </summary>
        private ILogger<AssemblyLoader> _logger = ApplicationLogging.LoggerFactory?.CreateLogger<AssemblyLoader>();

        private readonly string _folderPath;
        private AssemblyDependencyResolver _resolver;

        public AssemblyLoader(string assemblyPath)
        {
            _folderPath = Path.GetDirectoryName(assemblyPath);
            _resolver = new AssemblyDependencyResolver(assemblyPath);
        }

        /// <summary>
        /// The runtime calls this for each assembly this context must bind; a null return hands the
        /// request to the default context.
        /// </summary>
        protected override Assembly? Load(AssemblyName assemblyName)
        {
            Assembly? assembly = null;

            _logger?.LogInformation(@"Loading assembly {assemblyName}", assemblyName);
            var assemblyPath = _resolver.ResolveAssemblyToPath(assemblyName);

            if (null != assemblyPath)
            {
                assembly = LoadFromAssemblyPath(assemblyPath);
            }

            if (null == assembly)
            {
                _logger?.LogInformation(@"There is no corresponding assembly on extension folder.");
            }
            else
            {
                _logger?.LogInformation(@"Loaded assembly: " + assembly.FullName + @"|" + assembly.Location);
            }

            return assembly;
        }

        /// <summary>
        /// Returning IntPtr.Zero lets the runtime go on with its default native library probing.
        /// </summary>
        protected override IntPtr LoadUnmanagedDll(string unmanagedDllName)
        {
            var libraryPath = _resolver.ResolveUnmanagedDllToPath(unmanagedDllName);

            if (libraryPath != null)
            {
                _logger?.LogInformation($@"Loading unmanaged dll {unmanagedDllName} from {libraryPath} ...");
                return LoadUnmanagedDllFromPath(libraryPath);
            }

            _logger?.LogInformation(@"Cannot load unmanaged dll " + unmanagedDllName + @".");

            return IntPtr.Zero;
        }
    }
}
