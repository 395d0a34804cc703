/*
 * Wraps the server's task manager. On construction it loads the task method descriptions once into
 * a map keyed by description key. CreateEnum builds a time filter, asks the SOAP service to create
 * a task collector, and returns a TaskEnum over that collector which shares the map.
 */
using System;
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;
using MelneRio.Enums;
using VMContext = Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
  public class TaskManager
  {
    private readonly ServiceImpl m_Service;
    private readonly Connection m_Connection;
    private readonly VMContext.ManagedObjectReference m_VimTaskManager;

    private Dictionary<string, VMContext.ElementDescription> m_Type2DetailMap;

    internal TaskManager(ServiceImpl i_Service, Connection i_Connection)
    {
      m_Service = i_Service;
      m_Connection = i_Connection;
      m_VimTaskManager = m_Connection.VimSic.taskManager;

      init();
    }


    /// <summary>
    /// Only description.methodInfo is requested. Missing content, or a first property value that is
    /// not an ElementDescription array, throws InvalidResponceException. For duplicate keys the
    /// last entry wins.
    /// </summary>
    protected void init()
    {
      ManagedObject managedObject =
          new ManagedObject(m_Service, m_Connection, m_VimTaskManager);
      managedObject.Reload("description.methodInfo");
      if (managedObject.Content == null)
      {
        throw new InvalidResponceException();
      }

      VMContext.ElementDescription[] elementInfos = managedObject.Content.propSet[0].val as VMContext.ElementDescription[];
      if (elementInfos == null)
      {
        throw new InvalidResponceException();
      }

      m_Type2DetailMap = new Dictionary<string, VMContext.ElementDescription>(elementInfos.Length);
      foreach (var elementInfo in elementInfos)
      {
        m_Type2DetailMap[elementInfo.key] = elementInfo;
      }
    }


    /// <summary>
    /// The entity cache must be loaded first. An end time of DateTime.MinValue leaves
    /// endTimeSpecified false, so the filter has no upper bound. Both times are converted to server
    /// time. The filter sets no entity, and i_ExcludedEntities is passed on to TaskEnum instead.
    /// </summary>
    public TaskEnum CreateEnum(HashSet<IMoRef> i_ExcludedEntities, DateTime i_StartTime, DateTime i_EndTime, VMContext.TaskFilterSpecTimeOption i_TimeOption, int i_LoadCount, EventWithTaskStatus i_TasksStatus, TimeSpan timeout)
    {
      var cache = m_Service.EntityManager.RoEntityCache;
      if (cache == null)
      {
        throw new InvalidOperationException("Entities were not loaded");
      }

      VMContext.TaskFilterSpecByTime time = new VMContext.TaskFilterSpecByTime();
      time.beginTime = m_Service.ToServerTime(i_StartTime); time.beginTimeSpecified = true;
      if (i_EndTime != DateTime.MinValue)
      {
        time.endTime = m_Service.ToServerTime(i_EndTime); time.endTimeSpecified = true;
      }
      else
      {
        time.endTimeSpecified = false;
      }
      time.timeType = i_TimeOption;

      VMContext.TaskFilterSpec filter = new VMContext.TaskFilterSpec();
      filter.time = time;
      filter.entity = null;

      VMContext.ManagedObjectReference enumMoRef =
          m_Connection.SoapService.CreateCollectorForTasks(m_VimTaskManager, filter, timeout);
      return new TaskEnum(m_Service, m_Connection, i_ExcludedEntities, enumMoRef, m_Type2DetailMap, i_LoadCount, i_TasksStatus);
    }
  }
}
