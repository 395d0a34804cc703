/*
 * Implements the builder step after Priority: it holds a copy of the manager's common options with
 * the chosen priority and opens a management builder from that copy.
 */
using MelneRio.Collector.Foundation.Apus.Connection;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        private class shType
            : nType,
              sType<nManagementDefalut>
        {
            #region Private
            private readonly Manager Manager_;
            private readonly CommonOptions Options_;
            #endregion

            #region Constructors
            public shType(Manager manager, Apus.Connection.Priority priority)
            {
                // Imports
                Manager_ = manager;
                // Cloned first, so the priority lands on the copy and the manager's default stays
                // as it was.
                Options_ = Manager_._CommonOptions.Clone() as CommonOptions;
                Options_.Set.Priority.Value = priority;
            }
            #endregion

            nManagementDefalut sType<nManagementDefalut>.Management()
            {
                return new shManagement(Manager_, Options_);
            }
        }
    }
}
