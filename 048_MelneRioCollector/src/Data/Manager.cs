/*
 * Keeps the data servers known to the collector and tracks whether database storage is active,
 * restoring or clearing a catalog as storage comes and goes. The constructor reads the storage
 * state, restores the catalog if storage is already active, and then subscribes to state changes,
 * all under StorageGuard_, so the handler, which takes the same lock, cannot run before the
 * initial state is recorded. Lookups and enumeration use a separate lock, PublicGuard_, over the
 * Servers_ map (Guid to item) and the Public_ map (name to Guid).
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using MelneRio.Collector.Foundation.Data;
using MelneRio.Collector.Foundation.Configuration;
using MelneRio.Collector.Foundation.Concurrency;
using MelneRio.Collector.Interfaces.Data;
using MelneRio.Collector.Interfaces.Configuration;

namespace MelneRio.Collector.Data
{
   internal partial class Manager : IDataManager, IEnumerable
   {
      #region Context

      /// <summary>
      /// Last storage state seen; read and written only under StorageGuard_.
      /// </summary>
      private EDatabaseStorageState StorageState_;
      private Catalog Catalog_;      

      private object StorageGuard_ = new object();
      private object PublicGuard_ = new object();

      private Dictionary<Guid, Item> Servers_ = new Dictionary<Guid, Item>();
      /// <summary>
      /// Maps a public server name to a Guid key of Servers_; GetServer goes through it and then
      /// through Servers_.
      /// </summary>
      private Dictionary<String, Guid> Public_ = new Dictionary<String, Guid>();

      /// <summary>
      /// Collector.Instance is the storage source, reached here through IDatabaseStorage.
      /// </summary>
      private IDatabaseStorage DatabaseStorage
      {
         get { return Collector.Instance; }
      }

      #endregion
      #region Construction

         public Manager()
         {
            Catalog_ = new Catalog(this);

            lock (StorageGuard_)
            {
               StorageState_ = DatabaseStorage.State();
               if (StorageState_ == EDatabaseStorageState.Active)
               {
                  Catalog_.Restore();
               }

               DatabaseStorage.StorageStateChanged +=
                  new DatabaseStorageStateDelegate(OnStorageStateChanged);
            }
         }

      #endregion
      #region Interface IDataManager

      //========================================================================================
      public Server GetServer(Object id)
      {
         string _IdentifierIsNull()
         {
            return "Server identifier must be specified.";
         }

         string _InappropriateType()
         {
            return "Type of a identifier is inappropriate.";
         }

         string _IdNotFound()
         {
            return "A server with specified id was not found.";
         }

         string _NameNotFound()
         {
            return "A server with specified name was not found.";
         }

         // A Guid string goes straight to Servers_, any other string is read as a name via
         // Public_, and a non-string id is rejected; "Primary" resolves to Public_["Primary"] and
         // then to that Guid's entry, while a name that itself parses as a Guid can never be
         // reached.
         lock (PublicGuard_)
         {
            if (null == id)
               throw new ArgumentNullException(_IdentifierIsNull());

            if (id is String)
            {
               Guid guid;

               var key = (String)(id);
               if (Guid.TryParse(key, out guid))
               {
                  if (!Servers_.Keys.Contains(guid))
                     throw new ArgumentOutOfRangeException(_IdNotFound());

                  return Servers_[guid].Server;
               }

               if (!Public_.Keys.Contains(key))
                  throw new ArgumentOutOfRangeException(_NameNotFound());

               return Servers_[Public_[key]].Server;
            }

            throw new ArgumentException(_InappropriateType());
         }
      }

      //========================================================================================
      #endregion
      #region Interface IEnumerable

         public IEnumerator GetEnumerator()
         {
            // The servers are copied into a list inside the lock, so the caller walks a snapshot
            // that later changes to Servers_ cannot disturb.
            lock (PublicGuard_)
            {
               // This is quite expensive but ... IEnumerable is not good at all.
               return Servers_.Values
                  .Select((value) => value.Server)
                  .ToList()
                  .GetEnumerator();
            }
         }

      #endregion
      #region Implementation

         private void OnStorageStateChanged(EDatabaseStorageState state)
         {
            lock (StorageGuard_)
            {
               // Acts only on a real transition: Inactive to Active restores the catalog, Active
               // to Inactive clears it. A repeated state, such as Active while already Active,
               // returns early, and any other enum value does nothing.
               switch (state)
               {
                  //---------------------------------------------------------------------------
                  case EDatabaseStorageState.Active:
                     //------------------------------------------------------------------------
                     {
                        if (StorageState_ != EDatabaseStorageState.Inactive)
                           return;

                        StorageState_ = EDatabaseStorageState.Active;

                        Catalog_.Restore();
                     }
                     break;

                  //---------------------------------------------------------------------------
                  case EDatabaseStorageState.Inactive:
                     //------------------------------------------------------------------------
                     {
                        if (StorageState_ != EDatabaseStorageState.Active)
                           return;

                        StorageState_ = EDatabaseStorageState.Inactive;

                        Catalog_.Clear();
                     }
                     break;
               }
            }
         }

      #endregion

      /// <summary>
      /// Pairs a server with its name as stored in Servers_.
      /// </summary>
      private class Item
      {
         public string Name { get; set; }
         public Server Server { get; set; }
      }

      partial class Catalog
      {
         #region Context

         /// <summary>
         /// Back-reference to the owning manager, set once by the constructor.
         /// </summary>
         private Manager Manager_;

         /// <summary>
         /// The catalog keeps its own Servers_ and Public_ maps, separate from the manager's maps
         /// of the same names.
         /// </summary>
         private Dictionary<Guid, Item> Servers_ = new Dictionary<Guid, Item>();
         private Dictionary<String, Guid> Public_ = new Dictionary<String, Guid>();

         /// <summary>
         /// Reads Collector.Instance on each access.
         /// </summary>
         private Collector CollectorInternals
         {
            get { return Collector.Instance; }
         }

         #endregion
         #region Construction

         //======================================================================================
         public Catalog(Manager manager)
         {
            Manager_ = manager;
         }

         #endregion
         #region Internal interface

         //======================================================================================
         public void Restore()
         {
         }

         #endregion
      }
   }
}
