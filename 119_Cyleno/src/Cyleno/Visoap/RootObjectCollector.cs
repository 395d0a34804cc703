/*
 * Builds a RootObject tree from inventory content fetched over a CSoapConnection. Create resolves
 * VIInfo for the connection and then constructs the collector. RetrieveRootObjects returns null
 * for ESX; otherwise GetObjectTreeFromRoot loads content into a VISelectionData kept in m_Data,
 * takes the first parentless object as root and attaches descendants recursively. Subclasses
 * override RetrieveRootObjectContent to change what is fetched and NeedSkip to flatten chosen node
 * types. The static TestConnection methods open a short-lived connection only to read the server's
 * API type.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Cyleno.ErrorHandling.Exceptions;
using MelneRio.KeyGenerator;
using MelneRio.NetSec;
using VISoap.DataProvider;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
   public class RootObjectCollector
   {
      #region Members
      /// <summary>
      /// Supplies the content and also the host name used when generating node keys.
      /// </summary>
      protected CSoapConnection _soapConn;
      private VIInfo mInfo;
      /// <summary>
      /// Replaced on every GetObjectTreeFromRoot call.
      /// </summary>
      protected VISelectionData m_Data;
      #endregion

      /// <summary>
      /// Retrieves ObjectContent using ViContext.
      /// Throws exception if any error occures
      /// </summary>
      /// <returns>Content according to template requested</returns>
      protected virtual ObjectContent[] RetrieveRootObjectContent()
      {
         return _soapConn.RetrieveRootObjectContent();
      }

      /// <summary>
      /// Wraps the raw content in VISelectionData so parent and child lookups are possible later.
      /// It throws when no connection was given.
      /// </summary>
      private VISelectionData RetrieveSelectionData_()
      {
         if (_soapConn == null)
         {
            throw new InvalidOperationException("Failed in retrieving root objects selection data because selector reference is null.");
         }
         VISelectionData data = new VISelectionData();
         ObjectContent[] contents = RetrieveRootObjectContent();
         data.AddContent(contents);
         return data;
      }

      /// <summary>
      /// Each node needs a "name" property and uses the ObjectContent as its tag, so
      /// RootObject.MoRef and GetManagedObjectReference work on it. The key is generated from the
      /// connection host and the reference value.
      /// </summary>
      private RootObject CreateRootObject(ObjectContent oc)
      {
         if(oc == null)
         {
            throw new ArgumentNullException("Failed in create RootObject from ObjectContent instance because last one reference is null.");
         }

         DynamicProperty[] dps = VISelectionData.RetrieveProperties(oc, "name");
         if (dps == null || dps.Length == 0)
         {
            throw new ArgumentNullException("Failed in create RootObject from ObjectContent instance because unable to retrieve 'name' property from ObjectContent.");
         }
         KeyGenerator keyGenerator = new KeyGenerator();
         keyGenerator.HostName = this._soapConn.Host;

         RootObject res = new RootObject((string)dps[0].val, oc.obj.type, keyGenerator.GenerateDefaultKey(oc.obj.Value), oc);

         return res;
      }

      /// <summary>
      /// Folders directly under a Datacenter do not become nodes, and their contents are lifted
      /// into the datacenter node.
      /// </summary>
      protected virtual bool NeedSkip(ManagedObjectReference parentMoRef, ManagedObjectReference childMoRef)
      {
         if (childMoRef.type == "Folder" && parentMoRef.type == "Datacenter")
         {
            return true;
         }
         return false;
      }

      private void AppendRootObjectChilds(RootObject theObj, ManagedObjectReference moRef, VISelectionData theData)
      {
         if (theObj == null)
         {
            throw new ArgumentNullException("Failed in append childs to RootObject because RootObject reference is null.");
         }
         if (moRef == null)
         {
            throw new ArgumentNullException("Failed in append childs to RootObject because RootObject moRef is null.");
         }

         // Reads the direct children of moRef as VISelectionData reports them.
         List<ObjectContent> childs = theData.RetrieveContent(moRef, false);
         if (childs != null)
         {
            foreach (var child in childs)
            {
               bool needSkip = NeedSkip(moRef, child.obj);

               // For a skipped child the current node stands in as childObj, so the recursion
               // hangs grandchildren on theObj itself. For example, Datacenter, then Folder, then
               // Host becomes Datacenter with Host as a direct child.
               RootObject childObj = needSkip ? theObj : CreateRootObject(child);
               if (childObj != null)
               {
                  AppendRootObjectChilds(childObj, child.obj, theData);
                  // Adding a skipped child would add theObj to its own child list, because
                  // childObj is then theObj.
                  if (!needSkip)
                  {
                     theObj.mChildren.Add(childObj);
                  }
               }
            }
         }
      }

      public RootObject RetrieveRootObjects()
      {
         if (mInfo.IsESX)
         {
            return null;
         }
         else
         {
            return GetObjectTreeFromRoot();
         }
      }
      /// <summary>
      /// Fetches fresh content on each call and stores it in m_Data before building the tree.
      /// </summary>
      public RootObject GetObjectTreeFromRoot()
      {
         m_Data = RetrieveSelectionData_();

         if (m_Data == null)
         {
            return null;
         }

         List<ObjectContent> ocs = m_Data.RetrieveContent();
         if (ocs == null || ocs.Count == 0)
         {
            return null;
         }
         else
         {
            RootObject result = null;
            foreach (var oc in ocs)
            {
               // Only the first parentless content in list order becomes the root, and any others
               // are ignored.
               if (VISelectionData.GetParent(oc) == null) //the first node without parent
               {
                  result = CreateRootObject(oc);
                  // The root shows the host name from VIInfo instead of its own name property.
                  result.mName = this.mInfo.HostName;

                  AppendRootObjectChilds(result, oc.obj, m_Data);
                  break;
               }
            }
            // Reached when every content has a parent.
            if (result == null)
            {
               throw new InvalidOperationException("Failed in retrieving RootObjects.");
            }
            return result;
         }
      }
      /// <summary>
      /// Protected, so outside code obtains instances through Create, which first resolves VIInfo.
      /// </summary>
      protected RootObjectCollector(CSoapConnection soapConn, VIInfo info)
      {
         _soapConn = soapConn;
         mInfo = info;
      }

      public static RootObjectCollector Create(CSoapConnection soapConn)
      {
         if (soapConn == null)
         {
            throw new ArgumentNullException("Failed in create RootObjectCollector because given connection reference is null.");
         }

         var info = VIInfo.Create(soapConn);

         return new RootObjectCollector(soapConn, info);
      }

      /// <summary>
      /// Opens a connection with a 60-second timeout and the configured network-security policy,
      /// then reads the lower-cased apiType. It returns an empty string when the service or its
      /// content is null.
      /// </summary>
      public static string TestConnection(string host, int port, bool useSSL, string user, string password)
      {
         string apiType = string.Empty;
         CSoapConnection conn = null;
         try
         {
            INetSecPolicy policy = NetSecPolicyProvider.ConfigureNetSecPolicy();
            conn = new CSoapConnection(host, port, user, password, TimeSpan.FromMilliseconds(60000), policy);
            if (conn != null)
            {
               if (conn.Service != null && conn.Service.Content != null)
                  apiType = conn.Service.Content.about.apiType.ToLower();
            }
         }
         catch (Exception)
         {
            // Rethrows unchanged, so the finally block's Dispose is the only effect of the try.
            throw;
         }
         finally
         {
            if (conn != null)
               conn.Dispose();
         }

         return apiType;
      }

      /// <summary>
      /// Uses the same connection steps as the shorter overload. The catch names only
      /// CommonException, and other exceptions pass through as well, after Dispose.
      /// </summary>
      public static string TestConnection(string host, int port, bool useSSL, string user, string password, string proxy, int proxyPort, string proxyUser, string proxyPassword)
      {
         string apiType = string.Empty;
         CSoapConnection conn = null;
         try
         {
            INetSecPolicy policy = NetSecPolicyProvider.ConfigureNetSecPolicy();

            conn = new CSoapConnection(host, port, user, password, TimeSpan.FromMilliseconds(60000), policy);
            if (conn.Service != null && conn.Service.Content != null)
               apiType = conn.Service.Content.about.apiType.ToLower();
         }
         catch (CommonException)
         {
            throw;
         }
         finally
         {
            if (conn != null)
               conn.Dispose();
         }

         return apiType;
      }
   }
}
