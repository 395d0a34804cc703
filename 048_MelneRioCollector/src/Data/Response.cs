/*
 * Abstract sequence of Record items; the non-generic GetEnumerator forwards to the generic one, so
 * subclasses implement only that.
 */
using System.Collections;
using System.Collections.Generic;

namespace MelneRio.Collector.Data
{
   abstract class Response : IEnumerable<Record>
   {
      #region Interface IEnumerable<Record>

      public abstract IEnumerator<Record> GetEnumerator();

      #endregion
      #region Interface IEnumerable

      IEnumerator IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }

      #endregion
   }
}
