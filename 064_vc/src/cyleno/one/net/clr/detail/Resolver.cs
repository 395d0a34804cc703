/*
 * Resolves managed assemblies and native libraries for an AssemblyLoadContext and replaces the
 * routine Debug uses on a failed assertion. Resolver.Setup builds an AssemblyDependencyResolver
 * for one assembly path and attaches callbacks to the context's Resolving and
 * ResolvingUnmanagedDll events. Each callback asks that resolver first. For managed assemblies
 * only, it then tries Name.dll under the application base directory, and it logs misses with
 * Debug.WriteLine. Asserter.Setup uses reflection to store a do-nothing four-string delegate in a
 * private field of Debug's provider. Defining DEBUG first keeps the Debug.WriteLine calls compiled
 * into this file whatever the build configuration.
 */
#define DEBUG
#pragma warning disable 8600 // Converting null literal or possible null value to non-nullable type.
#pragma warning disable 8601 // Possible null reference assignment.
#pragma warning disable 8602 // Dereference of a possibly null reference.
#pragma warning disable 8603 // Possible null reference return.
#pragma warning disable 8604 // Possible null reference argument.
#pragma warning disable 8618 // Non-nullable variable must contain a non-null value when exiting constructor. Consider declaring it as nullable.
#pragma warning disable 8625 // Cannot convert null literal to non-nullable reference type.
#pragma warning disable 8632 // Nullable annotation for non-nullable parameter.
#pragma warning disable 8765 // Nullability of type of parameter doesn't match overridden member.
#pragma warning disable CS0824 // Constructor is marked external
#pragma warning disable CS8908 // The type might be used as a pointer to a managed array
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ObjectiveC;
using System.Runtime.Versioning;

namespace cyleno.one.net.clr.detail
{
    internal sealed unsafe class Resolver
    {
        private global::System.Runtime.Loader.AssemblyDependencyResolver _resolver;

        public Resolver(global::System.String path)
        {
            _resolver = new global::System.Runtime.Loader.AssemblyDependencyResolver(path);
        }

        /// <summary>
        /// The lambdas capture the new Resolver, so the context's events keep it alive while they
        /// hold the handlers. Callers need not keep the returned reference. Calling Setup twice on
        /// one context adds a second pair of handlers.
        /// </summary>
        public static global::cyleno.one.net.clr.detail.Resolver Setup(global::System.String assemblyPath, global::System.Runtime.Loader.AssemblyLoadContext context)
        {
            var resolver = new global::cyleno.one.net.clr.detail.Resolver(assemblyPath);
            context.Resolving += ((context_, assemblyName_) => resolver.managedResolver(context_, assemblyName_));
            context.ResolvingUnmanagedDll += ((assembly_, unmanagedDllName_) => resolver.unmanagedResolver(assembly_, unmanagedDllName_));
            return resolver;
        }

        private global::System.Reflection.Assembly managedResolver(global::System.Runtime.Loader.AssemblyLoadContext context, global::System.Reflection.AssemblyName assemblyName)
        {
            // First choice: the dependency resolver's lookup, which gives null when the name is
            // not among the dependencies it knows for the constructor's path.
            var assemblyPath = this._resolver.ResolveAssemblyToPath(assemblyName);
            if (assemblyPath != null)
            {
                var Assembly_ = context.LoadFromAssemblyPath(assemblyPath);
                global::Module1.aei();
                global::System.GC.KeepAlive(this);
                return Assembly_;
            }

            var localAssemblyName = (assemblyName.Name + ".dll");
            var localAssemblyPath = global::System.IO.Path.Combine(global::System.AppContext.BaseDirectory, localAssemblyName);
            if (global::System.IO.File.Exists(localAssemblyPath))
            {
                var Assembly_ = context.LoadFromAssemblyPath(localAssemblyPath);
                var loadedAssemblyName = Assembly_.GetName();

                // A mismatch, such as a different version or public key token, is only logged. The
                // loaded assembly is still returned.
                if ((loadedAssemblyName.FullName != assemblyName.FullName))
                {
                    global::System.Diagnostics.Debug.WriteLine("[SHIM] Loaded managed assembly:");
                    var Expected_ = assemblyName.FullName;
                    global::System.Diagnostics.Debug.WriteLine(("  Expected: " + Expected_));
                    var Actual_ = loadedAssemblyName.FullName;
                    global::System.Diagnostics.Debug.WriteLine(("  Actual:   " + Actual_));
                }
                global::Module1.aei();
                global::System.GC.KeepAlive(this);
                return Assembly_;
            }

            // Names ending in ".resources" or containing ".XmlSerializers" skip the log line but
            // still fall through to the null result.
            if (!assemblyName.Name.EndsWith(".resources") && !assemblyName.Name.Contains(".XmlSerializers"))
            {
                var Name_ = assemblyName.FullName;
                global::System.Diagnostics.Debug.WriteLine(("[SHIM] Unable to find assembly: " + Name_));
            }
            global::System.GC.KeepAlive(this);
            // Null tells the load context this handler did not resolve the name.
            return null;
        }

        unsafe private global::System.IntPtr unmanagedResolver(global::System.Reflection.Assembly assembly, global::System.String unmanagedDllName)
        {
            // Native libraries get no base-directory fallback. NativeLibrary.Load throws if the
            // resolved file cannot be loaded, rather than returning zero; IntPtr.Zero below means
            // only that nothing was found.
            var unmanagedDllPath = this._resolver.ResolveUnmanagedDllToPath(unmanagedDllName);
            if (!(global::System.String.IsNullOrEmpty(unmanagedDllPath)))
            {
                var handle = global::System.Runtime.InteropServices.NativeLibrary.Load(unmanagedDllPath);
                global::System.GC.KeepAlive(this);
                return handle;
            }
            {
                var Name_ = unmanagedDllName;
                global::System.Diagnostics.Debug.WriteLine(("[SHIM] Unable to find unmanaged DLL: " + Name_));
            }
            global::System.GC.KeepAlive(this);
            return global::System.IntPtr.Zero;
        }
    }

    internal sealed unsafe class Asserter
    {
        /// <summary>
        /// Looks up two non-public static fields by name: s_provider on Debug, and s_FailCore on
        /// the runtime type of the provider object. If either lookup finds nothing, GetField
        /// returns null and the next GetValue or SetValue throws NullReferenceException. SetValue
        /// also throws ArgumentException if the field cannot hold this four-string Action.
        /// </summary>
        public static void Setup()
        {
            var typeofDebug_ = typeof(global::System.Diagnostics.Debug);
            var providerFieldName = "s_provider";
            var provider = typeofDebug_.GetField(providerFieldName, global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic).GetValue(null);
            var providerType = provider.GetType();
            var failCoreField = providerType.GetField(("s_FailCore"), global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic);
            var handler = new global::System.Action<System.String, System.String, System.String, System.String>(failHandler);
            failCoreField.SetValue(null, handler);
        }

        /// <summary>
        /// DebuggerHidden keeps the debugger from stopping inside; the method ignores all four
        /// arguments and returns at once.
        /// </summary>
        [global::System.Diagnostics.DebuggerHidden]
        private static void failHandler(global::System.String stackTrace, global::System.String message, global::System.String detailMessage, global::System.String errorSource)
        {
            return;
        }
    }
}

namespace std
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    unsafe internal struct exception_ptr
    {
        private global::System.Int64 _Data1;

        /// <summary>
        /// Passes the block's address straight to the Module1 routine, null included.
        /// </summary>
        [SpecialName]
        static public void Destroy(global::std.exception_ptr* pointer)
        {
            global::Module1.__ExceptionPtrDestroy((void*)pointer);
        }
    }
}

namespace vc.cppcli.attributes.d
{
    /// <summary>
    /// Assembly-level and repeatable. The constructor keeps nothing, so each name survives only as
    /// a constructor argument in metadata, readable through CustomAttributeData.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}

namespace vc.cppcli.attributes.j
{
    /// <summary>
    /// Same shape as the attribute above but a distinct type in its own namespace, so applying one
    /// never counts as the other.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}
