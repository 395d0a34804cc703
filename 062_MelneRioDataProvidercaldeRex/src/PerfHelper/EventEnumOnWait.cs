/*
 * Sets up a polling route for events instead of paging. The constructor creates an event collector
 * over all entities under the root folder, sets its page size to 150, and registers a property
 * filter on that collector's latestPage with the property collector. MoveNext polls
 * CheckForUpdates with the stored version cookie and keeps the returned version for the next poll.
 * Current, FinalCookie, GetHostErrors and SetExcludedEntities throw NotSupportedException.
 */
namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    using MelneRio.DataProvider.Api;
    using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;

    using Evteto.Calderex.Vim;

    internal abstract class EventEnumOnWait : IEventEnum
    {
        #region Fields

        private const string LATESTEVENT_TYPE = "latestEvent";

        private const string LATESTPAGE_TYPE = "latestPage";

        private const int PAGE_SIZE = 150;

        private readonly Connection m_Connection;

        private ServiceImpl m_Service;

        /// <summary>
        /// Version cookie from the last CheckForUpdates; empty before the first poll.
        /// </summary>
        private string m_Cookie = string.Empty;

        /// <summary>
        /// Update set from the first successful poll; it stays non-null afterwards.
        /// </summary>
        private UpdateSet m_CurrentUpdates;

        #endregion

        #region Constructors and Destructors

        public EventEnumOnWait(ServiceImpl i_Service, Connection i_Connection)
        {
            this.m_Service = i_Service;
            this.m_Connection = i_Connection;

            var rec = new PropertySpec
                          {
                              all = false,
                              type = "EventManager",
                              pathSet = new[] { LATESTEVENT_TYPE }
                          };

            var os = new ObjectSpec { obj = this.m_Connection.VimSic.eventManager };

            var ef = new EventFilterSpec
                         {
                             entity = new EventFilterSpecByEntity
                                          {
                                              entity = this.m_Connection.VimSic.rootFolder,
                                              recursion = EventFilterSpecRecursionOption.all
                                          }
                         };
            // The collector's filter covers every entity under the root folder, recursively, with
            // no time window.
            var vimEventCollector = this.m_Connection.SoapService.CreateCollectorForEvents(this.m_Connection.VimSic.eventManager, ef, null);
            this.m_Connection.SoapService.SetCollectorPageSize(vimEventCollector, PAGE_SIZE);
            var propSpec = new PropertySpec
                               {
                                   type = vimEventCollector.type,
                                   pathSet = new[] { LATESTPAGE_TYPE }
                               };

            var objectSpec = new ObjectSpec
                                 {
                                     obj = vimEventCollector,
                                     skip = false,
                                     skipSpecified = true
                                 };

            var objectFilterSpec = new PropertyFilterSpec { propSet = new[] { propSpec }, objectSet = new[] { objectSpec } };

            // Watches latestPage of the new collector. The returned filter reference is not kept.
            this.m_Connection.SoapService.CreateFilter(this.m_Connection.VimSic.propertyCollector, objectFilterSpec, true);
        }

        #endregion

        #region Public Methods and Operators

        public void SetExcludedEntities(IMoRef[] i_Entities)
        {
            throw new System.NotSupportedException();
        }

        public bool MoveNext()
        {
            if (this.m_CurrentUpdates == null)
            {
                this.m_CurrentUpdates = this.m_Connection.SoapService.CheckForUpdates(this.m_Connection.VimSic.propertyCollector, this.m_Cookie);
                // With no update set there is nothing to enumerate, and the cookie is left
                // unchanged.
                if (this.m_CurrentUpdates == null)
                {
                    return false;
                }

                this.m_Cookie = this.m_CurrentUpdates.version;
                // The recursive call finds m_CurrentUpdates set, so it reaches the
                // NotSupportedException below.
                return this.MoveNext();
            }

            throw new System.NotSupportedException();
        }

        #endregion

        #region Properties

        public IEvent Current => throw new System.NotSupportedException();

        public string FinalCookie => throw new System.NotSupportedException();

        #endregion

        #region Methods

        public IHostErrorInfo[] GetHostErrors()
        {
            throw new System.NotSupportedException();
        }
        #endregion
    }
}
