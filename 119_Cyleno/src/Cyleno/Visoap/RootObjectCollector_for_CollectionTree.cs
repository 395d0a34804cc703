/*
 * Collector variant that fetches the collection-tree content set from the connection instead of
 * the root content. Besides folders under datacenters, it also flattens ComputeResource nodes so
 * their children attach to the parent node. It exposes the selection data from the last tree
 * build.
 */
using System;
using Utilities;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
   public class RootObjectCollector_for_CollectionTree : RootObjectCollector
   {
      /// <summary>
      /// Null until GetObjectTreeFromRoot has run, and replaced on each run.
      /// </summary>
      public VISelectionData Data
      {
         get { return m_Data; }
      }

      /// <summary>
      /// Retrieves ObjectContent using ViContext.
      /// Throws exception if any error occurs
      /// </summary>
      /// <returns>Content according to template requested</returns>
      protected override ObjectContent[] RetrieveRootObjectContent()
      {
         return _soapConn.RetrieveCollectionTreeContent();
      }

      /// <summary>
      /// Keeps the base rule and adds ComputeResource of any parent type.
      /// </summary>
      protected override bool NeedSkip(ManagedObjectReference parentMoRef, ManagedObjectReference childMoRef)
      {
         if (base.NeedSkip(parentMoRef, childMoRef))
         {
            return true;
         }
         if (childMoRef.type == "ComputeResource")
         {
            return true;
         }
         return false;
      }

      protected RootObjectCollector_for_CollectionTree(CSoapConnection soapConn, VIInfo info) : base(soapConn, info) { }

      /// <summary>
      /// Hides the base Create, so calling Create on this type returns the subclass.
      /// </summary>
      public new static RootObjectCollector_for_CollectionTree Create(CSoapConnection soapConn)
      {
         if (soapConn == null)
         {
            throw new ArgumentNullException("Failed in create RootObjectCollector because given connection reference is null.");
         }

         var info = VIInfo.Create(soapConn);

         return new RootObjectCollector_for_CollectionTree(soapConn, info);
      }
   }
}
