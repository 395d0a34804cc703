/*
 * Turns SCVMM jobs started since a given time into events, reading jobs a page at a time from a
 * PowerShell-backed reader. Each job not excluded by name gives up to two events: one for its
 * start and one for its end, each only when that time property is set. An event is tied to a known
 * entity when the job's target ID matches one. MoveNext steps through the current page and reads
 * the next one when it runs out; when the reader returns no jobs, it disposes the reader and
 * reports the end.
 */
using System.Collections.ObjectModel;
using System.Management.Automation;
using MelneRio.DataProvider.HyperV.Entities;
using MelneRio.DataProvider.HyperV.SCVMM;


namespace MelneRio.DataProvider.HyperV.Events
{
    internal class JobEventEnum: Api.IEventEnum
    {
        /// <summary>
        /// Builds an event's message text from the job's properties.
        /// </summary>
        private delegate String MsgBuilderDelegate(PSObject i_Job);

        #region Private variables
        /// <summary>
        /// Starts at -1 so the first MoveNext moves to 0.
        /// </summary>
        private int m_EventIndex = -1;
        private int m_PageSize = -1;
        private List<Api.IEvent> m_CurrentEvents;
        private PagingCommandReader m_JobsReader;
        private Api.IMoRef[] m_Entities;
        private Random m_Random;
        private EventManager m_EventManager;
        #endregion

        internal JobEventEnum(PSVmmHelper i_VmmHelper, DateTime i_StartTime, int i_PageSize, Api.IMoRef[] i_Entities, 
            EventManager i_EventManager)
        {
            Log.Instance.Info("Loading SCVMM jobs for " + i_VmmHelper.ServerName + ".");
            m_JobsReader = i_VmmHelper.GetJobs(i_StartTime);
            m_PageSize = i_PageSize;
            m_Entities = i_Entities;
            m_EventManager = i_EventManager;
            m_Random = new Random((int)DateTime.Now.Ticks);
        }


        #region Interface methods

        /// <summary>
        /// With a page of 4 events, calls one to four use indexes 0 to 3; the fifth call reaches 4,
        /// which equals Count, and reads the next page, which resets the index to 0.
        /// </summary>
        public bool MoveNext()
        {
            m_EventIndex++;

            if (m_CurrentEvents == null || m_EventIndex == m_CurrentEvents.Count)
                readNextJobs();

            if (m_CurrentEvents == null)
            {
                m_JobsReader.Dispose();
                return false;
            }
            
            return true;
        }

        public void SetExcludedEntities(Api.IMoRef[] i_Entities)
        {
        }

        public Api.IEvent Current
        {
            get { return m_CurrentEvents[m_EventIndex]; }
        }

        public string FinalCookie
        {
            get { return string.Empty; }
        }

        public Api.IHostErrorInfo[] GetHostErrors()
        {
            return null;
        }

        #endregion


        #region Private functions

        private void readNextJobs()
        {
            // Reads up to m_PageSize jobs from the reader.
            Collection<PSObject> jobs = m_JobsReader.ReadNext(m_PageSize);

            if (jobs != null && jobs.Count > 0)
            {
                m_CurrentEvents = new List<Api.IEvent>();

                foreach (var job in jobs)
                {
                    if (!isJobExcluded(job))
                    {
                        addEvent(job, "StartTime", startDescBuilder);
                        addEvent(job, "EndTime", endDescBuilder);
                    }
                }

                 // If every job in the page was excluded or had no times, the next page is read at
                 // once, so the method returns with either a non-empty page or the end; each such
                 // page adds a level of recursion.
                 if(m_CurrentEvents.Count==0)
                    readNextJobs();
     
            }
            else
            {
                Log.Instance.Info("SCVMM jobs have been loaded.");
                // A null page is what MoveNext treats as the end.
                m_CurrentEvents = null;
            }
            m_EventIndex = 0;
        }

        private bool isJobExcluded(PSObject i_Job)
        {
            // Names are lower-cased before the lookup, matching the lower-cased set that
            // BuildExcludes produces.
            return m_EventManager.JobExcludes.Contains(i_Job.Properties["Name"].Value.ToString().ToLower());
        }

        private String startDescBuilder(PSObject i_Job)
        {
            return "Started: " + getStringProperty(i_Job, "Description");
        }

        private String endDescBuilder(PSObject i_Job)
        {
            return string.Format("Finished: {0}. Status: {1}. Error Info: {2}",
                                 getStringProperty(i_Job, "Description"),
                                 getStringProperty(i_Job, "StatusString"),
                                 getStringProperty(i_Job, "ErrorInfo"));
        }
        
        private void addEvent(PSObject i_Job, String i_TimeProp, MsgBuilderDelegate i_MsgBuilder)
        {
            // A job whose start or end property is null gives no event for that phase.
            object time = i_Job.Properties[i_TimeProp].Value;

            if (time != null)
            {
                Api.IEvent e = createEvent(i_Job, time, i_MsgBuilder);
                if (e != null)
                    m_CurrentEvents.Add(e);
            }
        }

        private Api.IEvent createEvent(PSObject i_Job, Object i_Time, MsgBuilderDelegate i_MsgBuilder)
        {
            Api.IEvent evt = new Api.Event();

            // The time value is parsed from its string form and converted to UTC.
            evt.CreatedTime = DateTime.Parse(i_Time.ToString()).ToUniversalTime();
            evt.Category = "info";
            evt.Entity = findMoref(i_Job);
            evt.InitiatedBy = getStringProperty(i_Job, "Owner");
            // Every job event gets InternalId 0 and the job's name as its Type.
            evt.InternalId = 0;
            evt.Message = i_MsgBuilder(i_Job);
            evt.Type = getStringProperty(i_Job, "Name");

            return evt;
        }

        private String getStringProperty(PSObject i_Job, String i_PropName)
        {
            object sValue = i_Job.Properties[i_PropName].Value;
            return ((sValue == null) ? string.Empty : sValue.ToString());
        }

        private Api.IMoRef findMoref(PSObject i_Job)
        {
            // A job with no target yields an event without an entity.
            string targetId = i_Job.Properties["TargetObjectID"].Value?.ToString();

            if (targetId == null)
                return null;

            foreach (var mr in m_Entities)
            {
                string id = mr.Value;
                
                // VMs are matched on their SCVMM ID and other entities on their Value, ignoring
                // letter case; the match returns a new MoRef copying the entity's Type and Value.
                if (mr.Type == typeof(HvVirtualMachine).Name)
                    id = ((HvVirtualMachine)mr).ScVmmId;

                if (targetId.Equals(id, StringComparison.OrdinalIgnoreCase))
                {
                    Api.IMoRef result = new Api.MoRef();
                    result.Type = mr.Type;
                    result.Value = mr.Value;
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Keeps only SCVMM-scheme excludes, lower-cased, so "Refresh VM" and "refresh vm" become
        /// one entry.
        /// </summary>
        public static HashSet<String> BuildExcludes(Api.IEventExclude[] i_Excludes)
        {
            return new HashSet<string>(
                from e in i_Excludes
                where Api.EventScheme.EVT_SCVMM == e.EventScheme
                let ee = e.Type.ToLower()
                select ee);
        }
    
        #endregion

    }
}
