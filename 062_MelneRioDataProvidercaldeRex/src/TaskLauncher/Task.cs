/*
 * Tracks one server task through its TaskInfo and exposes its state, cancel flag and converted
 * result. reloadPrivate maps each TaskInfo onto these properties and then calls the derived reload
 * hook; derived classes also supply convertResult for the success value. Reload reads the info
 * once with RetrieveProperties, while WaitForFinished registers a filter for the info property on
 * the session's property collector, waits for updates until the task finishes or time runs out,
 * then destroys the filter. m_Version and m_Filter carry the wait's state between passes.
 */
using System;
using System.Linq;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.caldeRex.PerfHelper;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;
using MoRef = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.MoRef;
using VimApi = Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.TaskLauncher;

internal abstract class Task : MoRef, ITask, IMoRef
{
    /// <summary>
    /// Starts as Error; a task built from a bare reference keeps this, with IsFinished false and
    /// Result null, until its info is first read.
    /// </summary>
    public TaskState State { get; private set; } = TaskState.Error;

    protected ServiceImpl m_Service;

    protected Connection m_Connection;

    protected IMoRef m_Entity;

    /// <summary>
    /// Version of the last update set; empty means no filter exists yet, so the next wait creates
    /// one and passes an empty version.
    /// </summary>
    private string m_Version = string.Empty;

    private VimApi.ManagedObjectReference m_Filter;

    public object Result { get; private set; }

    public bool IsCancellable { get; private set; }

    public IMoRef Entity => m_Entity;

    public bool IsFinished { get; private set; }

    protected Task(ServiceImpl i_Service, Connection i_Connection, IMoRef i_Entity, VimApi.TaskInfo i_Source)
        : base(i_Source.task)
    {
        m_Service = i_Service;
        m_Connection = i_Connection;
        m_Entity = i_Entity;
        reloadPrivate(i_Source);
    }

    protected Task(ServiceImpl i_Service, Connection i_Connection, IMoRef i_Entity, VimApi.ManagedObjectReference i_Source)
        : base(i_Source)
    {
        m_Service = i_Service;
        m_Connection = i_Connection;
        m_Entity = i_Entity;
    }

    private void reloadPrivate(VimApi.TaskInfo i_Source)
    {
        // The cancelled flag wins over the reported state; any state other than queued, running or
        // success maps to Error.
        if (i_Source.cancelled)
        {
            State = TaskState.Cancelled;
        }
        else
        {
            State = i_Source.state switch
            {
                VimApi.TaskInfoState.queued => TaskState.Queued, 
                VimApi.TaskInfoState.running => TaskState.Running, 
                VimApi.TaskInfoState.success => TaskState.Success, 
                _ => TaskState.Error, 
            };
        }
        // Only Queued and Running count as unfinished, so Cancelled, Error and Success all end a
        // wait.
        IsFinished = State != TaskState.Queued && State != TaskState.Running;
        if (IsFinished)
        {
            switch (State)
            {
                case TaskState.Error:
                {
                    string errMessage = string.Empty;
                    if (i_Source.error != null)
                    {
                        errMessage = i_Source.error.localizedMessage;
                    }
                    Result = (string.IsNullOrEmpty(errMessage) ? "Unspecified error" : errMessage);
                    break;
                }
                case TaskState.Success:
                    Result = convertResult(i_Source.result);
                    break;
                default:
                    Result = null;
                    break;
            }
        }
        else
        {
            Result = null;
        }
        IsCancellable = i_Source.cancelable;
        // The hook runs last, after all base properties reflect the new info.
        reload(i_Source);
    }

    /// <summary>
    /// Watches only this task object, with no traversal, and only its info property, so a change
    /// arrives as one change holding a TaskInfo.
    /// </summary>
    protected VimApi.PropertyFilterSpec createFilterSpec()
    {
        VimApi.ObjectSpec objectSpec = new VimApi.ObjectSpec();
        objectSpec.obj = m_VimObject;
        objectSpec.selectSet = new VimApi.SelectionSpec[0];
        VimApi.ObjectSpec os = objectSpec;
        VimApi.PropertySpec propertySpec = new VimApi.PropertySpec();
        propertySpec.type = m_VimObject.type;
        propertySpec.all = false;
        propertySpec.pathSet = new string[1] { "info" };
        VimApi.PropertySpec ps = propertySpec;
        return new VimApi.PropertyFilterSpec
        {
            propSet = new VimApi.PropertySpec[1] { ps },
            objectSet = new VimApi.ObjectSpec[1] { os }
        };
    }

    protected abstract void reload(VimApi.TaskInfo i_Source);

    protected abstract object convertResult(object i_VimResult);

    /// <summary>
    /// Only sends the request; State changes after a later Reload or wait reports it.
    /// </summary>
    public void Cancel()
    {
        m_Connection.SoapService.CancelTask(m_VimObject);
    }

    public virtual void WaitForFinished(int i_secTimeout)
    {
        // The filter is destroyed however the wait ends, so it does not stay registered on the
        // shared property collector until the finalizer runs.
        try
        {
            waitForFinished(i_secTimeout);
        }
        finally
        {
            try
            {
                destroyFilter();
            }
            catch
            {
            }
        }
    }

    private void destroyFilter()
    {
        // Clearing the version makes the next wait create a fresh filter; m_Filter is cleared
        // before the call, so the finalizer does not retry it if the call throws.
        m_Version = string.Empty;
        if (m_Filter != null)
        {
            VimApi.ManagedObjectReference filter = m_Filter;
            m_Filter = null;
            m_Connection.SoapService.DestroyPropertyFilter(filter);
        }
    }

    private void waitForFinished(int i_secTimeout)
    {
        DateTime methodStart = DateTime.Now;
        // Only the first pass creates the filter; later passes reuse it and pass the last version
        // so only newer changes come back.
        if (string.IsNullOrEmpty(m_Version))
        {
            VimApi.PropertyFilterSpec fs = createFilterSpec();
            m_Filter = m_Connection.SoapService.CreateFilter(m_Connection.VimSic.propertyCollector, fs, false);
        }
        VimApi.UpdateSet us = m_Connection.SoapService.WaitForUpdatesEx(m_Connection.VimSic.propertyCollector, m_Version, TimeSpan.FromSeconds(i_secTimeout));
        // A null update set is treated as the wait running out.
        if (us == null)
        {
            throw new Exception("VM direct operation has timed out");
        }
        m_Version = us.version;
        // The session's property collector is shared: the update set also carries the filters of
        // other tasks and of the inventory updater. Only this task's own filter update is read; a
        // set without one is no change of this task, and the wait goes on.
        VimApi.PropertyFilterUpdate own = us.filterSet?.FirstOrDefault(f => f.filter != null && f.filter.Value == m_Filter.Value);
        if (own != null)
        {
            VimApi.ObjectUpdate[] ou = own.objectSet;
            if (ou == null || ou.Length != 1 || ou[0].changeSet.Length != 1)
            {
                throw new Exception("Unexpected error has occurred while performing direct VM operation");
            }
            // The only watched path is info, so the value is this task's TaskInfo.
            VimApi.TaskInfo ti = (VimApi.TaskInfo)ou[0].changeSet[0].val;
            reloadPrivate(ti);
        }
        if (!IsFinished)
        {
            // Each pass waits only for the time left. Example: a 30 second limit with an update
            // after 12 s that does not finish the task leaves 18 s; past the limit the value is
            // clamped to 0.
            int secTaken = Convert.ToInt32((DateTime.Now - methodStart).TotalSeconds);
            int secLeft = i_secTimeout - secTaken;
            secLeft = ((secLeft >= 0) ? secLeft : 0);
            waitForFinished(secLeft);
        }
    }

    public void Reload()
    {
        VimApi.PropertyFilterSpec fs = createFilterSpec();
        // A one-time read that needs no filter and leaves the wait state untouched.
        VimApi.ObjectContent[] objContents = m_Connection.SoapService.RetrieveProperties(m_Connection.VimSic.propertyCollector, new VimApi.PropertyFilterSpec[1] { fs });
        if (objContents == null || objContents.Length != 1 || objContents[0] == null)
        {
            throw new Exception("Unable to retrieve task information (null)");
        }
        if (objContents[0].propSet.Length != 1 || objContents[0].propSet[0].val == null)
        {
            throw new Exception("Unable to retrieve task properties (null)");
        }
        if (!(objContents[0].propSet[0].val is VimApi.TaskInfo i_Source))
        {
            throw new Exception("Unexpected task info returned: " + objContents[0].propSet[0].val.GetType().ToString());
        }
        reloadPrivate(i_Source);
    }

    /// <summary>
    /// A finalizer must not throw, so a failed removal of a filter still registered is ignored.
    /// </summary>
    ~Task()
    {
        try
        {
            if (m_Filter != null)
            {
                m_Connection.SoapService.DestroyPropertyFilter(m_Filter);
            }
        }
        catch
        {
        }
    }
}
