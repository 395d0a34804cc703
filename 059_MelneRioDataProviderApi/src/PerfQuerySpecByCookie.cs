/*
 * COM-visible implementation of IPerfQuerySpecByCookie. The entity reference and the cookie string
 * each live in a private field and come back unchanged, with no validation.
 */
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("D6B3BEF9-1F28-4bd1-9835-272AE7FD1FB3")]
   public class PerfQuerySpecByCookie : IPerfQuerySpecByCookie
   {
      public PerfQuerySpecByCookie()
      {
      }

      /// <summary>
      /// Null until set; the setter accepts null as well.
      /// </summary>
      private IMoRef m_Entity;
      public IMoRef Entity
      {
         set
         {
            this.m_Entity = value;
         }
         get
         {
            return this.m_Entity;
         }
      }

      /// <summary>
      /// Null until set; no format is checked.
      /// </summary>
      private string m_Cookie;
      public string Cookie
      {
         set
         {
            this.m_Cookie = value;
         }
         get
         {
            return this.m_Cookie;
         }
      }
   }
}
