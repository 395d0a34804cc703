/*
 * COM-visible implementation of IEventBinding whose three string properties are each backed by a
 * private field and stored exactly as given, nulls included; arrays of it are what
 * IEventManager.SetBindings accepts.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   Guid("261AA99A-F7E3-43ad-A2A1-614B42D90C26"), 
   ClassInterface(ClassInterfaceType.None), 
   ]
   public class EventBinding : IEventBinding
   {
      /// <summary>
      /// Backing fields: each getter returns what its setter last stored, and null until it is set.
      /// </summary>
      private string m_Type;
      private string m_TagName;
      private string m_MappingRole;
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

      public string TagName
      {
         set
         {
            this.m_TagName = value;
         }
         get
         {
            return this.m_TagName;
         }
      }

      public string MappingRole
      {
         set
         {
            this.m_MappingRole = value;
         }
         get
         {
            return this.m_MappingRole;
         }
      }
   }
}
