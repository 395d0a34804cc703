/*
 * Holds a network pool's name and its used and total address counts, read from a query record or
 * copied from another pool.
 */
using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;
using MelneRio.EvteTo.vCloud.Api;

namespace MelneRio.DataProvider.vCloud
{
   class NetworkPool : IVcdNetworkPool
   {
      public NetworkPool(global::EvteTo.vCloud.Api.Schema.QueryResultNetworkPoolRecordType i_Record)
      {
         this.Name = i_Record.name;
         long tmp;
         // A missing or non-numeric attribute leaves tmp at 0, so that count becomes 0 instead of
         // failing. For example, numberOfUsed "12" with no numberOfBacking gives 12 used and 0
         // total.
         ObjectContentAccessor.FindPropertyInt(i_Record, "numberOfUsed", out tmp);
         this.IpPoolAddressUsedCount = (int)tmp;
         ObjectContentAccessor.FindPropertyInt(i_Record, "numberOfBacking", out tmp);
         this.IpPoolAddressTotalCount = (int)tmp;
      }

      public NetworkPool(NetworkPool i_Source)
      {
         this.Name = i_Source.Name;
         this.IpPoolAddressUsedCount = i_Source.IpPoolAddressUsedCount;
         this.IpPoolAddressTotalCount = i_Source.IpPoolAddressTotalCount;
      }

      #region Properties
      public string Name { get; internal set; }

      public int IpPoolAddressUsedCount { get; internal set; }

      public int IpPoolAddressTotalCount { get; internal set; }
      #endregion

      public NetworkPool Clone()
      {
         // Returns a separate copy whose three values are copied one by one.
         return new NetworkPool(this);
      }

      public static string GetMorefValueFromHref(string i_Href)
      {
         // Takes the id from the href, using the /networkPool/ path segment as the marker.
         return EntityManager.GetMorefValueFromHref(i_Href, @"/networkPool/");
      }
   }
}
