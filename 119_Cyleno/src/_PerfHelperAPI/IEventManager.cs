/*
 * Creates event enumerators over a time window with category and type filters, either for one
 * entity, optionally recursive, or for all entities.
 */
using System;

namespace _PerfHelperAPI
{
    public interface IEventManager
    {
        #region Methods
        IEventEnum CreateEnum(IMoRef i_Entity, bool i_Recursive, DateTime i_StartTime, DateTime i_EndTime,
            string[] i_CategoryFilter, string[] i_TypeFilter);

        IEventEnum CreateEnumForAll(DateTime i_StartTime, DateTime i_EndTime,
            string[] i_CategoryFilter, string[] i_TypeFilter);
        #endregion
    }
}
