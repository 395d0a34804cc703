/*
 * Runs file searches on a set of datastores through the SOAP connection and collects the task
 * results for each datastore. SearchFilesOnDatastores first builds one DatastoreSearchInfo per
 * datastore. It then starts two browser search tasks for each datastore in turn and polls batches
 * of running datastores every five seconds. This continues until all tasks finish or the total
 * polling time passes the timeout. Task objects and their TaskInfo results are stored on each
 * DatastoreSearchInfo, which the caller reads from the returned list, while progress and warning
 * events report steps and let a subscriber hand back a cancel flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Data.SqlClient;
using Cyleno.ErrorHandling.Exceptions;
using Evteto.Calderex.Vim;
using Utilities;

namespace Cyleno.Visoap
{
   public class VIDatastoreFileSearcher
   {
      #region Private members
      CSoapConnection _soapConn;
      /// <summary>
      /// Pause in milliseconds after each polling round; the timeout check multiplies the round
      /// count by this value.
      /// </summary>
      const int WAIT_INTERVAL = 5000;
      /// <summary>
      /// Set once the polled time exceeds the timeout; it ends the search loop and nothing in this
      /// class resets it.
      /// </summary>
      bool _errorTimeoutOccured = false;
      private TimeSpan _searchTasksTimeOut;
      /// <summary>
      /// Batch size: once this many datastores have running tasks, no new tasks start until polling
      /// clears some. A value of zero or less makes every loop pass poll.
      /// </summary>
      private int _searchTasksDatastoresCountByTime;
      private IEnumerable<Datastore> _datastoreList;
      private bool _cancel = false;
      /// <summary>
      /// Entries are compared against lowercased datastore names, so they only match when stored in
      /// lower case.
      /// </summary>
      private List<string> _datastoresToIgnore;
      #endregion

      public bool ErrorTimeoutOccured => _errorTimeoutOccured;
      /// <summary>
      /// Holds every entry built by CreateDataStoreSearchInfo, including excluded ones;
      /// SearchFilesOnDatastores returns this list, not the polling batch.
      /// </summary>
      private readonly List<DatastoreSearchInfo> _datastoreSearchInfoList = new List<DatastoreSearchInfo>();

      public VIDatastoreFileSearcher( CSoapConnection soapConn, IEnumerable<Datastore> datastoreList, TimeSpan searchTasksTimeOut, int searchTasksDatastoresCountByTime, List<string> datastoresToIgnore )
      {
         _datastoresToIgnore = datastoresToIgnore;
         _datastoreList = datastoreList;
         _soapConn = soapConn;
         _searchTasksTimeOut = searchTasksTimeOut;
         _searchTasksDatastoresCountByTime = searchTasksDatastoresCountByTime;
      }

      /// <summary>
      /// Handlers receive a message and a progress percentage, and set the out flag to ask for
      /// cancellation.
      /// </summary>
      public delegate void ProgressEventHandler( string s1, int prg, out bool b );
      public event ProgressEventHandler OnProgress;
      public event ProgressEventHandler OnWarningProgress;

      /// <summary>
      /// Raises OnProgress when someone has subscribed; with no subscriber the cancel flag is set
      /// to false, so callers can always read it.
      /// </summary>
      private void IncrementProgress(
         string operation,
         int i,
         out bool bCancel )
      {
         if( OnProgress != null )
            OnProgress( operation, i, out bCancel );
         else
            bCancel = false;
      }
      /// <summary>
      /// Same as IncrementProgress, but for OnWarningProgress, which is used when a datastore
      /// cannot be searched.
      /// </summary>
      private void IncrementProgressWarning(
         string operation,
         int i,
         out bool bCancel )
      {
         if( OnWarningProgress != null )
            OnWarningProgress( operation, i, out bCancel );
         else
            bCancel = false;
      }

      /// <summary>
      /// Builds a host-qualified id; for example, host "vc01" and value "datastore-12" give
      /// "vc01_datastore-12".
      /// </summary>
      private string GetIDByMorefValue( string morefVal )
      {
         return _soapConn.Service.Host + "_" + morefVal;
      }

      /// <summary>
      /// Fills _datastoreSearchInfoList from _datastoreList. It skips ignored names and entries
      /// already present, and flags Cyleno backup datastores and inaccessible datastores so that no
      /// search task is created for them.
      /// </summary>
      private void CreateDataStoreSearchInfo()
      {
         foreach(Datastore dataStore in _datastoreList)
         {
            if( _datastoresToIgnore.Contains( dataStore.Name.ToLowerInvariant() ) )
               continue;

            var ds = dataStore;
            var morefVal = GetIDByMorefValue(ds.MoRefValue);

            // Prevents a second entry when the same managed object appears twice in the input or
            // the method runs again.
            if (_datastoreSearchInfoList.Exists(a => a.Datastore.Value.Equals(ds.MoRefValue)))
               continue;

            var dssi = new DatastoreSearchInfo(morefVal, ds.Name, ds.VimObject, ds.Browser);
            dssi.Is25 = _soapConn.ApiVersion.Is25();
            dssi.DatastoreType = ds.DatastoreType;
            // The entry is added before the exclusion checks below, so excluded datastores still
            // appear in the returned list, marked by ignoreFilesWasNotCollected.
            _datastoreSearchInfoList.Add(dssi);

            if ( ReporterRegistrySettings.IgnoreCylenoBackupDatastores && ds.Name.StartsWith("CylenoBackup_", StringComparison.CurrentCultureIgnoreCase) ) 
            {
               dssi.ignoreFilesWasNotCollected = true;
               BaseLog.WriteInfo("Excluding datastore {0} from file search (Cyleno Backup Datastore)", ds.Name);
               continue;
            }
            
            if( !ds.Summary.accessible ) 
            {
               dssi.ignoreFilesWasNotCollected = true;
               BaseLog.WriteInfo("Excluding datastore {0} from file search (inaccessible)", ds.Name);
               continue;
            }
         }
      }

      /// <summary>
      /// Each loop pass starts tasks for at most one datastore. Once the batch is full or every
      /// datastore has been submitted, the batch is polled, finished datastores leave it, and the
      /// thread sleeps for WAIT_INTERVAL. Example: with a 600 s timeout the loop stops after the
      /// 121st polling round, because 121 × 5000 = 605000 ms exceeds 600000.
      /// </summary>
      public List<DatastoreSearchInfo> SearchFilesOnDatastores()
      {
         BaseLog.WriteLog("Searching files on datastores...");
         CreateDataStoreSearchInfo();
         IncrementProgress("Waiting for file search tasks to complete", TaskSteps.TaskStepTimePercentDictionary["Creating file search tasks"], out _cancel);

         var datastoreSearchInfoList = new List<DatastoreSearchInfo>();

         var l_IterationCount = 0;
         var l_DsIterationCount = 0;
         while( !_errorTimeoutOccured )
         {
            // A false result (the datastore is excluded or its tasks could not be created) means
            // the datastore never joins the polling batch.
            if( l_DsIterationCount < _datastoreSearchInfoList.Count )
            {
               if( CreateSearchDataStoreTasks( _datastoreSearchInfoList[l_DsIterationCount++] ) )
                  datastoreSearchInfoList.Add( _datastoreSearchInfoList[l_DsIterationCount - 1] );
            }

            // Polling starts only when the batch is full or nothing is left to submit, so while
            // the batch is below its size the loop runs without sleeping. With an empty datastore
            // list it still polls once and sleeps before exiting.
            if( datastoreSearchInfoList.Count >= _searchTasksDatastoresCountByTime || l_DsIterationCount == _datastoreSearchInfoList.Count )
            {
               foreach( var datastoreSearchInfo in CheckFileSearchTasks( datastoreSearchInfoList ) )
               {
                  datastoreSearchInfoList.Remove( datastoreSearchInfo );
               }

               Thread.Sleep( WAIT_INTERVAL );
               l_IterationCount++;
            }

            // Exits when every datastore has been submitted and none is still waiting on tasks.
            if( datastoreSearchInfoList.Count == 0 && l_DsIterationCount == _datastoreSearchInfoList.Count )
            {
               // all done
               break;
            }

            // Only polling rounds count toward the timeout; time spent creating tasks or waiting
            // on server calls does not.
            if( l_IterationCount * WAIT_INTERVAL > _searchTasksTimeOut.TotalMilliseconds )
            {
               _errorTimeoutOccured = true;
               BaseLog.WriteWarn("File search timeout occurred."); 
            }
         }

         BaseLog.WriteLog("Searching files completed");
         // Returns the full list, so callers must check each entry's flag and task info rather
         // than assume every datastore was searched.
         return _datastoreSearchInfoList;
      }

      /// <summary>
      /// Fetches the current info property of a task; it logs and returns null when the server
      /// sends no content, and callers treat null as not finished.
      /// </summary>
      private TaskInfo GetTaskInfo( CSoapTask task, string datastoreName )
      {
         var l_Info = _soapConn.RetrieveContentForObject( task.Task, "info" );

         if( l_Info == null || l_Info.Length == 0 )
         {
            BaseLog.WriteError( "Couldn't retrieve info for task {0}, for datastore {1}.", task.Task.Value, datastoreName );
            return null;
         }

         return (TaskInfo)ObjectContentParser.RetrievePropertyForObject( "info", l_Info[ 0 ].propSet );
      }

      /// <summary>
      /// Polls each datastore in the batch and refreshes its TaskInfo and DiskTaskInfo. Returns the
      /// datastores whose task lists became empty, so the caller can drop them from the batch.
      /// </summary>
      private List<DatastoreSearchInfo> CheckFileSearchTasks( List<DatastoreSearchInfo> datastoreSearchInfoList )
      {
         var dsSearchList = new List<DatastoreSearchInfo>();
         foreach( var datastoreSearchInfo in datastoreSearchInfoList )
         {
            try
            {
               var finishedTasks = new List<CSoapTask>();

               BaseLog.WriteInfo( "Waiting to complete search on datastore {0}", datastoreSearchInfo );

               foreach( var task in datastoreSearchInfo.TaskInProgress )
               {
                  var taskInfo = GetTaskInfo( task, datastoreSearchInfo.ToString() );

                  // A task counts as finished on success or on error; a null info leaves it in
                  // progress for the next round.
                  if( taskInfo != null && ( taskInfo.state == TaskInfoState.success || taskInfo.state == TaskInfoState.error ) )
                     finishedTasks.Add( task );

                  // Info for the matching task is fetched a second time and stored on the entry,
                  // so the latest state is kept even for tasks still running.
                  if( task.Task.Equals( datastoreSearchInfo.Task.Task ) )
                  {
                     datastoreSearchInfo.TaskInfo = GetTaskInfo( datastoreSearchInfo.Task, datastoreSearchInfo.ToString() );
                  }
                  else if( task.Task.Equals( datastoreSearchInfo.DiskTask.Task ) )
                  {
                     datastoreSearchInfo.DiskTaskInfo = GetTaskInfo( datastoreSearchInfo.DiskTask, datastoreSearchInfo.ToString() );
                  }
               }

               // Removal happens after the loop because a list cannot change while it is being
               // enumerated.
               foreach( var task in finishedTasks )
               {
                  datastoreSearchInfo.TaskInProgress.Remove( task );
               }

               if( datastoreSearchInfo.TaskInProgress.Count == 0 )
                  dsSearchList.Add( datastoreSearchInfo );
            }
            catch( Exception e )
            {
               // Database, thread-abort and cancellation errors propagate. Any other failure is
               // logged and the datastore stays in the batch to be polled again.
               if( ( e is SqlException )
               || ( e is ThreadAbortException )
               || ( e is OperationCanceledException ) )
                  throw;
               if( e is VINonExistentObjectException || e is VIOperationHasTimedOutException )
               {
                  BaseLog.WriteError( "Failed to retrieve task progress: {0}", e.Message );
               }
               BaseLog.WriteWarn( "RetrieveContentForObject failed: {0}", e.Message );
            }
         }
         return dsSearchList;
      }

      /// <summary>
      /// Starts the general search task and the disk search task for one datastore. Returns true
      /// only when both tasks exist; otherwise the entry is marked ignoreFilesWasNotCollected and
      /// left out of polling.
      /// </summary>
      private bool CreateSearchDataStoreTasks( DatastoreSearchInfo dssi )
      {
         var isAddSuccessful = false;

         if( dssi.ignoreFilesWasNotCollected )
            return isAddSuccessful;

         CSoapTask task = null;
         CSoapTask diskTask = null;
         try
         {
            // The general spec lists folders and all files; the disk spec returns virtual disk
            // details such as capacity and thin provisioning.
            task = _soapConn.Service.CreateSearchDatastoreSubFoldersTask(
               dssi.DatastoreBrowser, dssi.SearchDirectory, CreateDatastoreBrowserSearchSpec() );
            diskTask = _soapConn.Service.CreateSearchDatastoreSubFoldersTask(
               dssi.DatastoreBrowser, dssi.SearchDirectory, CreateDatastoreBrowserSearchSpecThinDisk() );
         }
         catch( Exception e )
         {
            if( ( e is SqlException )
               || ( e is ThreadAbortException )
               || ( e is OperationCanceledException ) )
               throw;
            // Permission errors are also reported through the warning event, before the generic
            // error line is logged.
            if( e is VIPermissionDeniedException )
            {
               IncrementProgressWarning( string.Format( "Failed to create search task for datastore: '{0}'. Permission to perform this operation was denied.", dssi ),
                  TaskSteps.TaskStepTimePercentDictionary[ "Creating file search tasks" ], out _cancel );
               BaseLog.WriteWarn( e.Message );
            }
            if( VISoapErrorHandling.ISSoapException( e )
               || e is VIInvalidDatastorePathException
               || e is VIInaccessibleDatastoreException
               || e is VINonExistentObjectException )
            {
               BaseLog.WriteError( e );
            }
            BaseLog.WriteError( string.Format( "Failed to create search task for datastore: '{0}'", dssi ) );
            // The false return value is fixed here; the finally block still runs and marks the
            // entry when either task is missing.
            return isAddSuccessful;
         }
         finally
         {
            // Runs on both paths: when the first task was created and the second threw, diskTask
            // is null and the entry is marked ignoreFilesWasNotCollected.
            if( task != null && diskTask != null )
            {
               dssi.Task = task;
               dssi.DiskTask = diskTask;
               isAddSuccessful = true;
            }
            else
            {
               dssi.ignoreFilesWasNotCollected = true;
            }
         }
         return isAddSuccessful;
      }

      /// <summary>
      /// Search spec that returns only virtual disk files. For each it reports size, type,
      /// modification time and owner, plus disk capacity, thin flag, controller type, extents, disk
      /// type and hardware version.
      /// </summary>
      private HostDatastoreBrowserSearchSpec CreateDatastoreBrowserSearchSpecThinDisk()
      {
         var l_SearchSpec = new HostDatastoreBrowserSearchSpec();

         // specify details
         l_SearchSpec.details = new FileQueryFlags();
         l_SearchSpec.details.fileSize = true;
         l_SearchSpec.details.fileType = true;
         l_SearchSpec.details.modification = true;
         l_SearchSpec.details.fileOwner = true;
         // The ...Specified flags must be true for optional value fields to be serialized into the
         // SOAP request; without them the matching value is left out.
         l_SearchSpec.details.fileOwnerSpecified = true;

         // specify the query (only the vmdk stuff
         var l_VmDiskQuery = new VmDiskFileQuery();
         l_VmDiskQuery.details = new VmDiskFileQueryFlags();
         l_VmDiskQuery.details.capacityKb = true;
         l_VmDiskQuery.details.thin = true;
         l_VmDiskQuery.details.controllerType = true;
         l_VmDiskQuery.details.controllerTypeSpecified = true;
         l_VmDiskQuery.details.diskExtents = true;
         l_VmDiskQuery.details.diskExtentsSpecified = true;
         l_VmDiskQuery.details.diskType = true;
         l_VmDiskQuery.details.hardwareVersion = true;
         l_VmDiskQuery.details.thin = true;
         l_VmDiskQuery.details.thinSpecified = true;

         l_SearchSpec.query = new FileQuery[ 1 ];
         l_SearchSpec.query[ 0 ] = l_VmDiskQuery;

         // Name matching is case-sensitive, and folders are listed before files.
         l_SearchSpec.searchCaseInsensitive = false;
         l_SearchSpec.searchCaseInsensitiveSpecified = true;
         l_SearchSpec.sortFoldersFirst = true;
         l_SearchSpec.sortFoldersFirstSpecified = true;

         return l_SearchSpec;
      }

      /// <summary>
      /// Search spec for the general task: a folder query plus a plain file query, so folders and
      /// files of every type come back with size, type and modification time but no owner.
      /// </summary>
      private HostDatastoreBrowserSearchSpec CreateDatastoreBrowserSearchSpec()
      {
         var l_SearchSpec = new HostDatastoreBrowserSearchSpec();

         // specify details
         l_SearchSpec.details = new FileQueryFlags();
         l_SearchSpec.details.fileSize = true;
         l_SearchSpec.details.fileType = true;
         l_SearchSpec.details.modification = true;
         l_SearchSpec.details.fileOwner = false;
         l_SearchSpec.details.fileOwnerSpecified = true;

         // specify the query
         l_SearchSpec.query = new FileQuery[ 2 ];
         l_SearchSpec.query[ 0 ] = new FolderFileQuery();
         l_SearchSpec.query[ 1 ] = new FileQuery();

         l_SearchSpec.searchCaseInsensitive = false;
         l_SearchSpec.searchCaseInsensitiveSpecified = true;
         l_SearchSpec.sortFoldersFirst = true;
         l_SearchSpec.sortFoldersFirstSpecified = true;

         return l_SearchSpec;
      }

      private HostDatastoreBrowserSearchSpec CreateDatastoreBrowserSearchSpecSnapshot()
      {
         var l_SearchSpec = new HostDatastoreBrowserSearchSpec();

         // specify details
         l_SearchSpec.details = new FileQueryFlags();
         l_SearchSpec.details.fileSize = true;
         l_SearchSpec.details.fileType = true;
         l_SearchSpec.details.modification = true;
         l_SearchSpec.details.fileOwner = false;
         l_SearchSpec.details.fileOwnerSpecified = true;

         // specify the query
         l_SearchSpec.query = new FileQuery[ 2 ];
         l_SearchSpec.query[ 0 ] = new VmSnapshotFileQuery();
         l_SearchSpec.query[ 1 ] = new VmDiskFileQuery();

         l_SearchSpec.searchCaseInsensitive = false;
         l_SearchSpec.searchCaseInsensitiveSpecified = true;
         l_SearchSpec.sortFoldersFirst = true;
         l_SearchSpec.sortFoldersFirstSpecified = true;

         return l_SearchSpec;
      }
   }
}
