/*
 * Stores User objects in a Guid-keyed pool and exposes them through IUserPool. Create gives each
 * user a new Guid, while CreateDefault stores its user under Guid.Empty. Both return the value
 * createImpl gives back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MelneRio.Collector;

namespace Collector.EvteTo.Impl
{
   [Guid("F61F652A-84C2-4821-A74B-F6E3B27F0BBE")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   class UserPool : PoolBase<Guid, User>, IUserPool
   {
      public UserPool() : base(false)
      {
      }

      /// <summary>
      /// Forwards to the pool's typed indexer and returns the User as an IUser.
      /// </summary>
      IUser IUserPool.this[Guid i_Id] => this[i_Id];

      IUser IUserPool.Create(string name, string password)
      {
         var user = new User(Guid.NewGuid(), name, password);
         return createImpl(user.Id, user);
      }

      IUser IUserPool.CreateDefault(string name, string password)
      {
         // The default user is keyed by Guid.Empty rather than a generated id.
         var user = new User(Guid.Empty, name, password);
         return createImpl(user.Id, user);
      }

      public IUser GetOrCreateCurrent()
      {
         throw new NotSupportedException();
      }

      IEnumerator IUserPool.GetEnumerator()
      {
         throw new NotImplementedException();
      }
   }
}
