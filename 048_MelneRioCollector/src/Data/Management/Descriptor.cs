/*
 * Management-data descriptor holding optional context (host, user, namespace, locale, authority,
 * privileges, impersonation and authentication levels) in nullable fields, and answering the base
 * class's keyed Get and Set.
 */
using System;
using System.Management;

namespace MelneRio.Collector.Data.Management
{
   class Descriptor : MelneRio.Collector.Data.Descriptor
   {
      #region Context

      private Guid? Host_ = null;
      private Guid? User_ = null;
      private String Namespace_ = null;
      private String Locale_ = null;
      private String Authority_ = null;
      private Boolean? EnablePrivileges_ = null;
      private ImpersonationLevel? ImpersonationLevel_ = null;
      private AuthenticationLevel? AuthenticationLevel_ = null;

      #endregion
      #region Construction

      //======================================================================================
      public Descriptor()
      {
         var scope = new ManagementScope();
         var connection = new ConnectionOptions();
      }

      //======================================================================================
      protected override Object Get(Object id)
      {
         Object value = null;

         // The id is read as a string, so a non-string id becomes null through as and throws just
         // like a null id; "Host", "User", "Namespace" and any other string yield null.
         switch (id as String)
         {
            case "Host": break;
            case "User": break;
            case "Namespace": break;

            case null: throw new Exception();
         }

         return value;
      }

      //======================================================================================
      protected override void Set(Object id, Object value)
      {
      }

      #endregion

      //========================================================================================
      public Guid Host { get; }

      //========================================================================================
      public Guid User { get; }

      //========================================================================================
      public String Namespace { get; }

      #region Override Data.Descriptor

      //========================================================================================
      public override Data.Server CreateServer()
      {
         // Calling CreateServer on this type always raises an exception, so no server comes from a
         // management descriptor.
         throw new Exception();
      }

      #endregion
   }
}
