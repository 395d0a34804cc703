/*
 * Helpers for System.Management objects that dispose the underlying objects left behind by
 * refreshes and method-parameter lookups. SafeGet and SafeGetMethodParameters reach non-public
 * members of ManagementObject through reflection. Those members are looked up once in static
 * fields shared by every call.
 */
using System;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Cyleno.DM.Requester.Interaction.Specific.Management
{
    internal static class Enhancer
    {
        /// <summary>
        /// Looked up once by name; the value is null if the member does not exist, and SafeGet then
        /// skips its disposal check.
        /// </summary>
        static readonly FieldInfo? _wbemObject = typeof(ManagementObject).GetField("_wbemObject", BindingFlags.Instance | BindingFlags.NonPublic);
        static readonly MethodInfo? _getMethodParameters = typeof(ManagementObject).GetMethod("GetMethodParameters", BindingFlags.Instance | BindingFlags.NonPublic);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SafeDispose(object @object)
        {
            // ManagementObject derives from ManagementBaseObject, so the more derived case must
            // come first to be matched; objects that are not IDisposable are ignored.
            switch (@object)
            {
                case ManagementObject realObject:
                    realObject.Dispose();
                    break;
                case ManagementBaseObject baseObject:
                    baseObject.Dispose();
                    break;
                case IDisposable disposable:
                    disposable.Dispose();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ManagementObject SafeGet(this ManagementObject @object)
        {
            // Captures the underlying object before Get; if Get replaced it, the old instance is
            // disposed, and the same ManagementObject is returned for chaining.
            var wbemObject = _wbemObject?.GetValue(@object);
            @object.Get();
            if (wbemObject != null && !wbemObject.Equals(_wbemObject!.GetValue(@object)))
            {
                (wbemObject as IDisposable)?.Dispose();
            }
            return @object;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ManagementBaseObject? SafeGetMethodParameters(this ManagementObject mo, string name)
        {
            // Slot 0 carries the method name; slots 1 to 3 receive the out values, of which only
            // slot 1, the input parameters, is returned.
            var val = new object?[] { name, null, null, null };
            try
            {
                _getMethodParameters!.Invoke(mo, val);
            } 
            catch (TargetInvocationException ex) 
            { 
                // Unwraps reflection's wrapper so callers see the exception raised inside
                // GetMethodParameters.
                throw ex.InnerException!; 
            }
            (val[2] as IDisposable)?.Dispose();
            (val[3] as IDisposable)?.Dispose();
            return val[1] as ManagementBaseObject;
        }
    }
}
