/*
 * Holds a user's id, name and password for the collector, keeping the password in a SecureString.
 * The setter copies a plain string into a fresh SecureString. The getter turns it back into a
 * plain string through a temporary unmanaged buffer that is zeroed and freed afterward.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using MelneRio.Collector;
using MelneRio.NetSec;

namespace Collector.EvteTo.Impl
{
   [Guid("6B924312-4FDF-49AA-8CAA-2D5275504B97")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class User : IUser
   {
      public User(Guid i_Id, string i_Name, string i_Password)
      {
         Id = i_Id;
         Name = i_Name;
         Password = i_Password;
      }

      public Guid Id
      {
         get;
         set;
      }

      public bool IsCurrent
      {
         get
         {
            return false;
         }
      }

      public string Name
      {
         get;
         set;
      }

      public string Password
      {
         get
         {
            IntPtr bstrPtr = IntPtr.Zero;
            try
            {
               // Copies the secure contents into an unmanaged Unicode buffer so that a managed
               // string can be built from it.
               bstrPtr = Marshal.SecureStringToGlobalAllocUnicode(m_Password);
               return Marshal.PtrToStringUni(bstrPtr);
            }
            finally
            {
               // The buffer is zeroed and freed even if building the string throws, and only when
               // the allocation succeeded.
               if (bstrPtr != IntPtr.Zero)
                  Marshal.ZeroFreeGlobalAllocUnicode(bstrPtr);
            }
         }
         set
         {
            // A new SecureString is made on every set, so a null or empty value leaves an empty
            // one and the getter then returns "".
            m_Password = new SecureString();
            if (String.IsNullOrEmpty(value))
               return;

            foreach (char c in value)
               m_Password.AppendChar(c);
         }
      }
      /// <summary>
      /// The constructor always sets this through Password, so the getter never sees it null.
      /// </summary>
      SecureString m_Password;

      public bool IsPasswordAvailable
      {
         get
         {
            return true;
         }
      }


      public bool CheckPassword(string password)
      {
         throw new NotImplementedException();
      }
   }
}
