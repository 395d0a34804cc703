/*
 * Stores an object update received from the server for subclasses to read through
 * m_VimObjectUpdate.
 */
namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
	using Evteto.Calderex.Vim;

	public class ObjectUpdateAccessor
    {
        protected ObjectUpdate  m_VimObjectUpdate;

        public ObjectUpdateAccessor(ObjectUpdate i_VimObjectUpdate)
        {
            m_VimObjectUpdate = i_VimObjectUpdate;
        }
    }
}
