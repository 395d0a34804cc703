using System.Reflection;
using System.Reflection.Emit;
using System.ServiceModel;

namespace System.Runtime
{
    /// <summary>
    /// The WCF runtime's exception hook for its asynchronous threads (System.Runtime.Fx of the WCF client, which it
    /// keeps internal): a handler set here is installed there, so WCF asks it before an exception on one of its
    /// threads ends the process.
    /// </summary>
    internal static class Fx
    {
        public abstract class ExceptionHandler
        {
            /// <summary>
            /// True when the exception is handled and the thread may go on.
            /// </summary>
            public abstract bool HandleException(Exception exception);
        }

        private static ExceptionHandler s_AsynchronousThreadExceptionHandler;

        public static ExceptionHandler AsynchronousThreadExceptionHandler
        {
            get => s_AsynchronousThreadExceptionHandler;
            set
            {
                WcfHook.Install(value);
                s_AsynchronousThreadExceptionHandler = value;
            }
        }

        /// <summary>
        /// Builds, once, a subclass of WCF's own ExceptionHandler that forwards to the handler set above, and sets an
        /// instance of it as WCF's AsynchronousThreadExceptionHandler.
        /// </summary>
        private static class WcfHook
        {
            private static readonly object s_Lock = new object();
            private static Type s_Bridge;

            public static void Install(ExceptionHandler handler)
            {
                lock (s_Lock)
                {
                    Type wcfFx = typeof(ClientBase<>).Assembly.GetType("System.Runtime.Fx", true);
                    if (s_Bridge == null)
                        s_Bridge = BuildBridge(wcfFx.GetNestedType("ExceptionHandler", BindingFlags.Public | BindingFlags.NonPublic), wcfFx.Assembly.GetName().Name);
                    s_Bridge.GetField("Handler").SetValue(null, handler == null ? null : new Func<Exception, bool>(handler.HandleException));
                    wcfFx.GetProperty("AsynchronousThreadExceptionHandler", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                        .SetValue(null, handler == null ? null : Activator.CreateInstance(s_Bridge));
                }
            }

            private static Type BuildBridge(Type wcfHandler, string wcfAssembly)
            {
                var assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("WcfAsyncExceptionHandlerBridge"), AssemblyBuilderAccess.Run);
                // WCF's handler type is nested in an internal class; the runtime lets this assembly derive from it.
                assembly.SetCustomAttribute(new CustomAttributeBuilder(
                    typeof(CompilerServices.IgnoresAccessChecksToAttribute).GetConstructor(new[] { typeof(string) }), new object[] { wcfAssembly }));
                TypeBuilder type = assembly.DefineDynamicModule("Bridge").DefineType("Bridge", TypeAttributes.Public | TypeAttributes.Sealed, wcfHandler);
                FieldBuilder handler = type.DefineField("Handler", typeof(Func<Exception, bool>), FieldAttributes.Public | FieldAttributes.Static);
                MethodInfo baseMethod = wcfHandler.GetMethod("HandleException");
                MethodBuilder method = type.DefineMethod("HandleException", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig,
                    typeof(bool), new[] { typeof(Exception) });
                ILGenerator il = method.GetILGenerator();
                il.Emit(OpCodes.Ldsfld, handler);
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Callvirt, typeof(Func<Exception, bool>).GetMethod("Invoke"));
                il.Emit(OpCodes.Ret);
                type.DefineMethodOverride(method, baseMethod);
                type.DefineDefaultConstructor(MethodAttributes.Public);
                return type.CreateType();
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Read by the runtime (by name) on a dynamic assembly: the named assembly's internal types are open to it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal sealed class IgnoresAccessChecksToAttribute : Attribute
    {
        public IgnoresAccessChecksToAttribute(string assemblyName)
        {
            AssemblyName = assemblyName;
        }

        public string AssemblyName { get; }
    }
}
