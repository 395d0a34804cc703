/*
 * COM-visible implementation of IEventExclude, the element type that IEventManager.SetExcludes
 * takes: a Type string and an integer EventScheme, each kept in a private field and returned
 * unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   Guid("3DACA9F0-450F-459e-A775-1597BF4988DB"), 
   ClassInterface(ClassInterfaceType.None), 
   ]
   public class EventExclude : IEventExclude
   {
      private string m_Type;
      /// <summary>
      /// Stays 0 until set, and no range is enforced.
      /// </summary>
      private int m_EventScheme;
      public string Type
      {
         set
         {
            this.m_Type = value;
         }
         get
         {
            return this.m_Type;
         }
      }

      public int EventScheme
      {
         set
         {
            this.m_EventScheme = value;
         }
         get
         {
            return this.m_EventScheme;
         }
      }
   }
}
