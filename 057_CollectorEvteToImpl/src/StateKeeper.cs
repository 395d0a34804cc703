/*
 * Stores a collection state as an int so it can be swapped atomically, and invokes the change
 * callback only when the value actually changes. Set returns false and skips the callback when the
 * new state equals the old one, and a null or empty description becomes a null IStateDescription.
 */
using MelneRio.Collector;

namespace Collector.EvteTo.Impl
{
    public class StateKeeper
    {
        public delegate void ChangedDelegate(ECollectionState i_OldState, ECollectionState i_NewState, IStateDescription? i_UserData);

        public ChangedDelegate m_ParentEvent;

        private volatile int m_Current;
        public ECollectionState Current => (ECollectionState)m_Current;

        public StateKeeper(ECollectionState i_Initial, ChangedDelegate i_Delegate)
        {
            m_Current = (int)i_Initial;
            m_ParentEvent = i_Delegate;
        }

        public bool Set(ECollectionState i_NewState, string? i_UserData = null)
        {
            var prev = System.Threading.Interlocked.Exchange(ref m_Current, (int)i_NewState);
            if (prev == (int)i_NewState) return false;
            m_ParentEvent((ECollectionState)prev, i_NewState, (string.IsNullOrEmpty(i_UserData)) ? null : new StateDescription(i_UserData!));
            return true;
        }

        private class StateDescription(string i_Description) : IStateDescription
        {
            public string Description { get; private set; } = i_Description;
        }
    }
}
