/*
 * Carries one host-level error as a target reference, a status code and a message. Also supplies a
 * singleton equality comparer that treats two errors as duplicates when their MoRef values match
 * under MoRefEqualityComparer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   Guid("6627C232-17BC-4e31-9726-28C372D37A17"), 
   ClassInterface(ClassInterfaceType.None), 
   ]
   public class HostErrorInfo : IHostErrorInfo
   {
      /// <summary>
      /// The parameterless constructor leaves this empty; the three-argument constructor stores
      /// whatever is passed, null included.
      /// </summary>
      public String Message { get; set; } = String.Empty;

      public HostErrorInfo()
      {
      }

      public HostErrorInfo(IMoRef i_Moref, int i_Status, string i_Message)
      {
         MoRef = i_Moref;
         Status = i_Status;
         Message = i_Message;
      }

      public IMoRef MoRef { get; set; }
      public int Status { get; set; }
      
   }

   public class HostErrorInfoComparer : IEqualityComparer<IHostErrorInfo>
   {
      public static readonly HostErrorInfoComparer Instance = new HostErrorInfoComparer();

      /// <summary>
      /// Protected, so outside subclasses only the shared Instance is available.
      /// </summary>
      protected HostErrorInfoComparer()
      {
      }

      /// <summary>
      /// Status and Message are ignored. Two errors for the same Type and Value compare equal even
      /// when their codes differ.
      /// </summary>
      public bool Equals(IHostErrorInfo? x, IHostErrorInfo? y)
      {
         if (x == null && y == null)
            return true;
         if (x == null || y == null)
            return false;

         return MoRefEqualityComparer.Instance.Equals(x.MoRef, y.MoRef);
      }

      public int GetHashCode(IHostErrorInfo @object)
      {
         if (@object.MoRef != null)
         {
            return MoRefEqualityComparer.Instance.GetHashCode(@object.MoRef).GetHashCode();
         }
         return 0;
      }
   }
}
