using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// Disposes the added objects in reverse order of adding; every object is disposed even when
   /// an earlier one throws.
   /// </summary>
   public sealed class CDisposableList : IDisposable
   {
      private readonly List<IDisposable> _items = new List<IDisposable>();
      private readonly object _lock = new object();

      public void Add(IDisposable item)
      {
         lock (_lock)
         {
            _items.Add(item);
         }
      }

      public void Dispose()
      {
         IDisposable[] items;
         lock (_lock)
         {
            items = _items.ToArray();
            _items.Clear();
         }

         for (int i = items.Length - 1; i >= 0; i--)
         {
            try
            {
               items[i].Dispose();
            }
            catch (Exception ex)
            {
               Logging.Log.Exception(ex);
            }
         }
      }
   }
}
