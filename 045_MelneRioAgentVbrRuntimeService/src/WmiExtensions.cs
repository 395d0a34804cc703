/*
 * Helpers for System.Management objects. One disposes an object through its concrete type. The
 * other gets a method's parameter object by calling a non-public
 * ManagementObject.GetMethodParameters through reflection.
 */
using System;
using System.Management;
using System.Reflection;

namespace MelneRio.Agent.VbrRuntimeService
{
   internal static class WmiExtensions
   {
      public static void SafeDispose(this ManagementBaseObject self)
      {
         if (self is ManagementObject managementObject)
         {
            managementObject.Dispose();
            return;
         }

         self.Dispose();
      }

      public static ManagementBaseObject SafeGetMethodParameters(this ManagementObject self, string name)
      {
         // Slot 0 holds the method name. Reflection writes the out values back into slots 1 to 3.
         var arguments = new object[] { name, null, null, null };

         try
         {
            GetMethodParameters.Invoke(self, arguments);
         }
         catch (TargetInvocationException ex)
         {
            // Unwrap inner exception
            if (ex.InnerException != null)
               throw ex.InnerException;

            // With no inner exception, the reflection wrapper itself is rethrown.
            throw;
         }

         (arguments[2] as IDisposable)?.Dispose();
         (arguments[3] as IDisposable)?.Dispose();

         // The caller owns the returned parameters object, while slots 2 and 3 were disposed
         // above.
         return (ManagementBaseObject)arguments[1];
      }

      /// <summary>
      /// This is looked up once, and if the lookup fails, type initialization fails.
      /// </summary>
      private static readonly MethodInfo GetMethodParameters =
         typeof(ManagementObject).GetMethod("GetMethodParameters", BindingFlags.Instance | BindingFlags.NonPublic)
      ?? throw new InvalidOperationException("Failed to get ManagementObject.GetMethodParameters method");
   }
}
