/*
 * Reports whether the visible infrastructures and object types returned by the database differ
 * from those seen on the previous call, keeping the last result in static lists under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBPrivate;

namespace SchedulingService
{
    public static class InfrastructureChangesCache
    {
        private static readonly object SyncObj = new object();

        private static List<int> _infrastructures = new List<int>();
        private static List<int> _objectTypes = new List<int>();

        public static bool IsInfrastructuresChanged()
        {
            lock (SyncObj)
            {
                var infrastructures = new List<int>();
                var objectTypes = new List<int>();

                DBProvider.SSRS.GetVisibleInfrastructures(string.Empty, infrastructures, objectTypes);

                // SequenceEqual is order-sensitive. The first call compares against empty lists,
                // so it returns true unless both lists come back empty. The cache is replaced
                // whether or not anything changed.
                var isChanged = !(_infrastructures.SequenceEqual(infrastructures) && _objectTypes.SequenceEqual(objectTypes));

                _infrastructures = infrastructures;
                _objectTypes = objectTypes;

                return isChanged;
            }
        }
    }
}
