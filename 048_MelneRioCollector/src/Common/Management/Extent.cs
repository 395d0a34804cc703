using System;
using System.Management;
using System.Reflection;

namespace MelneRio.Collector.Common.Management
{
   //============================================================================================
   static class Extent
   {
      #region Helpers

      /// <summary>
      /// These lookups rely on non-public member names of System.Management. A null here makes
      /// every method that uses it throw.
      /// </summary>
      private static readonly FieldInfo _wbemObject = typeof(ManagementObject).GetField(
         "_wbemObject", BindingFlags.Instance | BindingFlags.NonPublic);

      private static readonly FieldInfo _wmiClass = typeof(ManagementObject).GetField(
         "wmiClass", BindingFlags.Instance | BindingFlags.NonPublic);

      private static readonly MethodInfo _getMethodParameters = typeof(ManagementObject).GetMethod(
         "GetMethodParameters", BindingFlags.Instance | BindingFlags.NonPublic);

      #endregion
      #region Public interface

      //=========================================================================================
      public static void SafeDispose(Object obj)
      {
         // Only ManagementObject is expected to be passed by
         var mo = (obj as ManagementObject);
         // ManagementObject is tested first because it derives from ManagementBaseObject, and only
         // it owns the wmiClass field.
         if (null != mo)
         {
            // Both references are read before Dispose so they can still be reached afterwards.
            var wbemObject = _wbemObject.GetValue(mo);
            var wmiClass = _wmiClass.GetValue(mo);

            mo.Dispose();

            // WMI object and WMI class might be shared between different
            // ManagementObject instances.
            // Dispose method does SuppressFinalize calls for WMI object
            // and WMI class (due to reference counting).
            // However, GC seems to call Finalize methods of 
            // previously shared objects, which are eventually disposed already.
            if (null != wbemObject)
               GC.SuppressFinalize(wbemObject);

            if (null != wmiClass)
               GC.SuppressFinalize(wmiClass);

            return;
         }

         var mbo = (obj as ManagementBaseObject);
         if (null != mbo)
         {
            var wbemObject = _wbemObject.GetValue(mbo);

            mbo.Dispose();

            // WMI object might be shared between different
            // ManagementBaseObject instances.
            // Dispose method does SuppressFinalize calls for WMI object
            // (due to reference counting).
            // However, GC seems to call Finalize methods of previously
            // shared objects, which are eventually disposed already.
            if (null != wbemObject)
               GC.SuppressFinalize(wbemObject);

            return;
         }

         // always try to call Dispose method
         (obj as IDisposable)?.Dispose();
      }

      //=========================================================================================
      public static void SafeGet(this ManagementObject mo)
      {
         // Read before Get so that a replaced WMI object can be detected afterwards.
         var wbemObject = _wbemObject.GetValue(mo);
         try
         {
            mo.Get();
         }
         catch (ManagementException me)
         {
            // The error object attached to the exception is released before the exception is
            // rethrown unchanged.
            SafeDispose(me.ErrorInformation);

            throw;
         }

         // WMI object might be shared between different
         // ManagementObject instances.
         // ManagementObject.Dispose method does SuppressFinalize
         // calls for WMI object (due to reference counting).
         // Get method creates new WMI object, which still has a reference
         // to Finalize method
         // However, GC seems to call Finalize methods of previously
         // shared objects, which are eventually disposed already.
         if (null != wbemObject &&
             !wbemObject.Equals(_wbemObject.GetValue(mo)))
         {
            (wbemObject as IDisposable)?.Dispose();
            // The old object is released only when Get replaced it. An unchanged object stays in
            // use.
            GC.SuppressFinalize(wbemObject);
         }
      }

      //=========================================================================================
      public static ManagementBaseObject SafeGetMethodParameters(this ManagementObject mo,
         String name)
      {
         // The slots follow the non-public GetMethodParameters signature: the name, then three out
         // values that reflection writes back into args.
         var args = new Object[] { name, null, null, null };
         try
         {
            _getMethodParameters.Invoke(mo, args);
         }
         catch (TargetInvocationException tie)
         {
            var me = (tie.InnerException as ManagementException);
            if (null != me)
               SafeDispose(me.ErrorInformation);

            // Callers see the inner exception, not the reflection wrapper.
            throw tie.InnerException;
         }

         // Only args[1] is returned. The other two outputs are disposed here, and a null among
         // them is a no-op.
         SafeDispose(args[2]);
         SafeDispose(args[3]);

         return (args[1] as ManagementBaseObject);
      }

      #endregion
   }
}
