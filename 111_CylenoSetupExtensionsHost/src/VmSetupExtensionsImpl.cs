/*
 * Serves the gRPC calls that load setup extensions and run their operations. CreateExtension
 * decodes the request strings with StringCoder. It reuses an equal SetupExtension already in the
 * list, or appends a new one, and returns the 1-based list position as the extension ID. Each
 * other per-extension call indexes the list at ID minus 1 and forwards to the matching
 * SetupExtension method. Failures are caught and logged; calls with a reply message also return
 * the HResult and the encoded exception message. This class only ever appends to the list, so an
 * ID keeps pointing to the same extension. Shutdown asks the host to stop.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Cyleno.Setup.Extensions.Helpers;
using Cyleno.Setup.Extensions.Host.Log;
using Cyleno.Setup.Extensions.Types;

namespace Cyleno.Setup.Extensions.Host
{
    class VmSetupExtensionsImpl : VmSetupExtensions.VmSetupExtensionsSvc.VmSetupExtensionsSvcBase
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern void OutputDebugStringW(string? message);

        /// <summary>
        /// Static, so when more than one instance is built, Shutdown stops the lifetime passed to
        /// the most recent constructor.
        /// </summary>
        private static IHostApplicationLifetime? _hostApplicationLifetime;

        /// <summary>
        /// List position plus one is the extension ID handed to clients; CreateExtension locks this
        /// list while searching and adding.
        /// </summary>
        private readonly List<SetupExtension> _extensions = new();
        /// <summary>
        /// Set when the type is first initialized; if LoggerFactory is null then, the value stays
        /// null and every logging call below does nothing because of the ?. operator.
        /// </summary>
        private static ILogger<VmSetupExtensionsImpl>? _logger = ApplicationLogging.LoggerFactory?.CreateLogger<VmSetupExtensionsImpl>();
        private readonly StringCoder _coder;
        private VmCallbackClientImpl? _callback;

        public VmSetupExtensionsImpl(byte[] entropy, IHostApplicationLifetime? hostApplicationLifetime, ushort callbackPort)
        {
            _hostApplicationLifetime = hostApplicationLifetime;
            _coder = new StringCoder(entropy);
            // The callback uses the same entropy as this service, so strings travel encoded the
            // same way in both directions.
            _callback = new VmCallbackClientImpl(entropy, callbackPort);
        }

        /// <summary>
        /// Loads extension and creates instances of extensions class.
        /// </summary>
        /// <param name="request">Message with parameters</param>
        /// <param name="context"></param>
        /// <returns>Extension ID</returns>
        public override Task<VmSetupExtensions.CreateExtensionResponseMsg> CreateExtension(VmSetupExtensions.CreateExtensionMsg request, ServerCallContext context)
        {

            // A local copy, because SetupExtension takes the callback by ref; a reassignment
            // inside that constructor would change only this local and leave _callback as it was.
            ISetupCallback callback = _callback;
            uint hRet = 0;
            // Valid IDs start at 1, so a reply with ID 0 tells the caller that no extension was
            // created or found.
            uint extensionID = 0;

            try
            {
                string assemblyPath = _coder.DecodeString(request.AssemblyPath);
                string nativeAssemblyPath = _coder.DecodeString(request.NativeAssemblyPath);
                string className = _coder.DecodeString(request.ClassName);
                // A missing user name or password becomes an empty string, which then takes part
                // in the equality check like any other value.
                string userName = (request.HasUserName) ? _coder.DecodeString(request.UserName) : string.Empty;
                string userPassword = (request.HasUserPassword) ? _coder.DecodeString(request.UserPassword) : string.Empty;
                uint type = request.Type;

                uint id = 0;
                // The lock keeps concurrent creates from both adding the same extension, and keeps
                // a returned count from including an item added by another call.
                lock (_extensions)
                {
                foreach (var extension in _extensions)
                {
                    // The counter goes up before the comparison, so the first element gets ID 1.
                    // For example, a match at list index 2 returns ID 3.
                    ++id;
                    if (extension.IsEqual(assemblyPath, nativeAssemblyPath, className, userName, userPassword, type))
                    {
                        // Extension already loaded. return ID
                        extensionID = id;
                        break;
                    }
                }

                // Create new extension, create 1-index extensionId and return it.
                if (extensionID == 0)
                {
                    // If the SetupExtension constructor throws, nothing is added and extensionID
                    // stays 0.
                    _extensions.Add(new SetupExtension(assemblyPath, nativeAssemblyPath, className, userName, userPassword, ref callback, type));
                    // After Add, the count equals the new item's 1-based ID. For example, a list
                    // that held 2 items returns 3.
                    extensionID = (uint)_extensions.Count;
                }
                }
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "Failed to create extension.");
                // The signed HResult is reinterpreted as unsigned; for example, -1 becomes
                // 4294967295.
                hRet = (uint)ex.HResult;
                if (ex.InnerException != null)
                {
                    _logger?.LogError(ex.InnerException, "An exception occurred.");
                    // When there is an inner exception, its HResult replaces the outer one in the
                    // reply.
                    hRet = (uint)ex.InnerException.HResult;
                }
            }
            // On failure this logs ID 0.
            _logger?.LogInformation("ID: [" + extensionID.ToString() + "].");
            return Task.FromResult(new VmSetupExtensions.CreateExtensionResponseMsg { ExtensionId = extensionID, RetVal = hRet });
        }

        /// <summary>
        /// Executes collection of data about the client. Data and return value are saved in extension instance.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="context"></param>
        public override Task<VmSetupExtensions.ExecuteMethodResponseMsg> Collect(VmSetupExtensions.ExecuteMethodMsg request, ServerCallContext context)
        {
            int hRet = 0;
            string extRetDescription = string.Empty;
            try
            {
                // The int cast happens before the subtraction, so ID 0 gives index -1. The
                // resulting out-of-range exception is caught below, and its HResult is returned.
                hRet = (int)_extensions[(int)request.ExtensionId - 1].Collect();
            }
            catch (Exception ex)
            {
                // The value logged here is the zero-based list index, not the ID the caller sent.
                _logger?.LogError(ex, "Failed to collect info with extension no. {id}.", request.ExtensionId - 1);
                extRetDescription = ex.Message;
                hRet = ex.HResult;
                if (ex.InnerException != null)
                {
                    _logger?.LogError(ex.InnerException, "Inner exception:");
                    // The inner exception's message replaces the outer one, matching the HResult
                    // chosen on the next line.
                    extRetDescription = ex.InnerException.Message;
                    hRet = ex.InnerException.HResult;
                }
            }
            // The description is encoded even when it is empty; on success it is empty unless the
            // extension filled it in.
            return Task.FromResult(new VmSetupExtensions.ExecuteMethodResponseMsg { RetVal = hRet, ExtRetDescription = _coder.EncodeString(extRetDescription) });
        }

        /// <summary>
        /// Execute install operation
        /// </summary>
        /// <param name="request"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public override Task<VmSetupExtensions.ExecuteMethodResponseMsg> Execute(VmSetupExtensions.ExecuteMethodMsg request, ServerCallContext context)
        {
            int hRet = 0;
            string extRetDescription = string.Empty;
            try
            {
                // Only this operation lets the extension fill in the description through the out
                // argument; if the call throws, the catch block overwrites it.
                hRet = (int)_extensions[(int)request.ExtensionId - 1].Execute(out extRetDescription);
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "Failed to execute function no. {id}.", request.ExtensionId - 1);
                extRetDescription = ex.Message;
                hRet = ex.HResult;
                if (ex.InnerException != null)
                {
                    _logger?.LogError(ex.InnerException, "Inner exception:");
                    extRetDescription = ex.InnerException.Message;
                    hRet = ex.InnerException.HResult;
                }
            }
            return Task.FromResult(new VmSetupExtensions.ExecuteMethodResponseMsg { RetVal = hRet, ExtRetDescription = _coder.EncodeString(extRetDescription) });
        }

        public override Task<VmSetupExtensions.ExecuteMethodResponseMsg> ExecuteInstall(VmSetupExtensions.ExecuteMethodMsg request, ServerCallContext context)
        {
            int hRet = 0;
            string extRetDescription = string.Empty;
            try
            {
                // Same pattern as Collect: the extension returns only a code, so the description
                // is empty on success.
                hRet = (int)_extensions[(int)request.ExtensionId - 1].ExecuteInstall();
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "Failed to execute install operation with extension no. {id}.", request.ExtensionId - 1);
                extRetDescription = ex.Message;
                hRet = ex.HResult;
                if (ex.InnerException != null)
                {
                    _logger?.LogError(ex.InnerException, "Inner exception:");
                    extRetDescription = ex.InnerException.Message;
                    hRet = ex.InnerException.HResult;
                }
            }
            return Task.FromResult(new VmSetupExtensions.ExecuteMethodResponseMsg { RetVal = hRet, ExtRetDescription = _coder.EncodeString(extRetDescription) });
        }

        public override Task<VmSetupExtensions.ExecuteMethodResponseMsg> ExecuteRemove(VmSetupExtensions.ExecuteMethodMsg request, ServerCallContext context)
        {
            int hRet = 0;
            string extRetDescription = string.Empty;
            try
            {
                // The removal counterpart of ExecuteInstall, with the same indexing and error
                // mapping.
                hRet = (int)_extensions[(int)request.ExtensionId - 1].ExecuteRemove();
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "Failed to execute remove operation with extension no. {id}.", request.ExtensionId - 1);
                extRetDescription = ex.Message;
                hRet = ex.HResult;
                if (ex.InnerException != null)
                {
                    _logger?.LogError(ex.InnerException, "Inner exception:");
                    extRetDescription = ex.InnerException.Message;
                    hRet = ex.InnerException.HResult;
                }
            }
            return Task.FromResult(new VmSetupExtensions.ExecuteMethodResponseMsg { RetVal = hRet, ExtRetDescription = _coder.EncodeString(extRetDescription) });
        }
        /// <summary>
        /// This call and the rollback and cleanup calls reply with Empty, so a failure only shows
        /// in the log and the caller cannot tell it apart from success.
        /// </summary>
        public override Task<Empty> Commit(VmSetupExtensions.ExecuteMethodMsg request, ServerCallContext context)
        {
            try
            {
                _extensions[(int)request.ExtensionId - 1].Commit();
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "Failed to execute commit operation with extension no. {id}.", request.ExtensionId - 1);
                if (ex.InnerException != null)
                {
                    _logger?.LogError(ex.InnerException, "Inner exception:");
                }
            }
            return Task.FromResult(new Empty { });
        }
        public override Task<Empty> RollbackInstall(VmSetupExtensions.ExecuteMethodMsg request, ServerCallContext context)
        {
            try
            {
                // The same ID-minus-1 indexing applies, so an unknown ID only produces a logged
                // exception.
                _extensions[(int)request.ExtensionId - 1].RollbackInstall();
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "Failed to rollback install operation with extension no. {id}.", request.ExtensionId - 1);
                if (ex.InnerException != null)
                {
                    _logger?.LogError(ex.InnerException, "Inner exception:");
                }
            }

            return Task.FromResult(new Empty { });
        }
        public override Task<Empty> RollbackRemove(VmSetupExtensions.ExecuteMethodMsg request, ServerCallContext context)
        {
            try
            {
                // The removal rollback is forwarded to the same extension instance that ran
                // ExecuteRemove for this ID.
                _extensions[(int)request.ExtensionId - 1].RollbackRemove();
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "Failed to rollback remove operation with extension no. {id}.", request.ExtensionId - 1);
                if (ex.InnerException != null)
                {
                    _logger?.LogError(ex.InnerException, "Inner exception:");
                }
            }
            return Task.FromResult(new Empty { });
        }
        public override Task<Empty> Cleanup(VmSetupExtensions.ExecuteMethodMsg request, ServerCallContext context)
        {
            try
            {
                // The list entry is kept after cleanup, so the ID stays valid and other IDs keep
                // their positions.
                _extensions[(int)request.ExtensionId - 1].CleanUp();
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "Failed to execute cleanup operation with extension no. {id}.", request.ExtensionId - 1);
                if (ex.InnerException != null)
                {
                    _logger?.LogError(ex.InnerException, "Inner exception:");
                }
            }

            return Task.FromResult(new Empty { });
        }
        /// <summary>
        /// Shutdown extension host app.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public override Task<Empty> Shutdown(Empty request, ServerCallContext context)
        {
            _logger?.LogInformation("Trying to shutting down extensions host...");
            // The null-forgiving operator assumes a lifetime was passed in; StopApplication only
            // requests the stop, so the reply is still created and returned afterwards.
            _hostApplicationLifetime!.StopApplication();
            return Task.FromResult(new Empty { });
        }
    }
}
