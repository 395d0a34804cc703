/*
 * Gives the rest of the program typed calls against a VIM SOAP service through
 * IVim25ServiceClient. Most public methods write a debug log line. Each of them then hands the
 * real call on the generated port client to the inherited ExecuteWithRetry, tagged with its own
 * method name, and several replace a null array result with an empty array. Manager references are
 * never stored: they are read from the connection's service content on each access, so the
 * VimSoapConnection passed to the constructor is the only shared state. Task-starting calls wrap
 * the returned task reference in CSoapTask with this client. The event and task filter methods
 * create server-side collectors whose changes are then read through CheckForUpdates or
 * WaitForUpdates on the same property collector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evteto.Calderex.Vim;
using VISoap.DataProvider.Connection;
using VISoap.DataProvider.Interfaces;
using VISoap.DataProvider.Models;

namespace VISoap.DataProvider.Clients;

/// <summary>
/// A thin layer over VimPortTypeClient. Apart from RetrieveProperties and the filter builders, each
/// method logs its arguments, runs one SOAP call inside ExecuteWithRetry and, where the result is
/// an array, often substitutes an empty array for null.
/// </summary>
public class Vim25Client : BaseSoapClient<VimPortTypeClient>, IVim25ServiceClient
{
    #region Locals

    /// <summary>
    /// Re-evaluated on every access, so each call uses whatever port client the connection hands
    /// out at that moment; nothing is cached in this class.
    /// </summary>
    private VimPortTypeClient Client => Connection.GetClientInstance();

    /// <summary>
    /// Every manager reference below goes through this property, so each read calls the connection
    /// again rather than reusing an earlier ServiceContent.
    /// </summary>
    private ServiceContentInfo ContentInfo => Connection.GetServiceContentInfo();

    /// <summary>
    /// Like the other manager properties, this dereferences ServiceContent on every read, so each
    /// of them needs a connection that already has service content available.
    /// </summary>
    private ManagedObjectReference UserDirectory => ContentInfo.ServiceContent.userDirectory;

    private ManagedObjectReference CustomFieldManager => ContentInfo.ServiceContent.customFieldsManager;

    private ManagedObjectReference LicenseManager => ContentInfo.ServiceContent.licenseManager;

    private ManagedObjectReference PropertyCollector => ContentInfo.ServiceContent.propertyCollector;

    private ManagedObjectReference PerformaceManager => ContentInfo.ServiceContent.perfManager;

    private ManagedObjectReference EventManager => ContentInfo.ServiceContent.eventManager;

    private ManagedObjectReference TaskManager => ContentInfo.ServiceContent.taskManager;

    #endregion
    #region Constructor

    /// <summary>
    /// The connection must be supplied here because every property in the Locals region reads from
    /// it. No call in this class works before Connection is assigned.
    /// </summary>
    public Vim25Client(VimSoapConnection conection)
    {
        Connection = conection;
    }

    #endregion

    #region Public Members

    /// <summary>
    /// Retrieves the properties of managed objects that meet specified criteria
    /// </summary>
    /// <param name="specSet"></param>
    /// <param name="log"></param>
    /// <returns></returns>
    public ObjectContent[] RetrieveProperties(PropertyFilterSpec[] specSet, bool log = false)
    {
        // The logging, the first page, the continuation loop and the validation all sit inside one
        // delegate. Whatever ExecuteWithRetry does with a failing attempt therefore applies to the
        // whole multi-page retrieval, not to a single page.
        return ExecuteWithRetry(() =>
        {
            // Logging is opt-in through the log flag, so GetPropertySpecStringInLine and
            // specSet.Length are evaluated only when a debug line is requested.
            if (log) Utilities.BaseLog.WriteDebug($"[VimApi] RetrieveProperties, type '{PropertyCollector.type}', ref '{PropertyCollector.Value}', " +
                $"spec length '{specSet.Length}', spec '{GetPropertySpecStringInLine(specSet)}'");
            RetrieveOptions ro = new RetrieveOptions
            {
                // specifying not set value for MaxObjectSpecified field returns all available objects.
                // SOAP Client code generator doesn't support minOccurs/maxOccurs='unbounded' correctly.
                maxObjectsSpecified = false
            };

            // Returns the first page of results plus a token when the server has more pages to
            // deliver.
            RetrieveResult props = Client.RetrievePropertiesEx(PropertyCollector, specSet, ro);
            // A null result short-circuits the paging and validation steps and becomes an empty
            // array.
            if (props == null)
            {
                return Array.Empty<ObjectContent>();
            }

            ObjectContent[] resObjects;

            // With no token, the first page is the whole answer, and props.objects may itself be
            // null; that case is handled after the paging branch.
            if (string.IsNullOrEmpty(props.token))
            {
                resObjects = props.objects;
            }
            else
            {
                // Pages are accumulated in a list because the number of continuation pages is
                // unknown. For example, a first page of 100 objects with a token followed by a
                // last page of 50 with no token yields one array of 150.
                var resultList = new List<ObjectContent>();
                if (props.objects != null)
                {
                    resultList.AddRange(props.objects);
                }

                // Continue retrieving results while there are
                do
                {
                    // Each continuation call uses the token from the previous page, and the loop
                    // stops at the first page whose token is null or empty. Pages without objects
                    // add nothing but still advance the loop.
                    props = Client.ContinueRetrievePropertiesEx(PropertyCollector, props.token);
                    if (props.objects != null)
                    {
                        resultList.AddRange(props.objects);
                    }
                } while (!string.IsNullOrEmpty(props.token));

                // The paging branch always produces a non-null array, possibly empty.
                resObjects = resultList.ToArray();
            }

            try
            {
                // Only the first returned object, and only the first entry of its missingSet, is
                // inspected for a permission fault.
                if (resObjects != null && resObjects.Length > 0 && resObjects[0].missingSet != null)
                {
                    var fault = resObjects[0].missingSet[0].fault;

                    // A NoPermission fault is turned into a message naming the missing privilege
                    // and the object as type:value.
                    if (fault.fault is NoPermission np)
                    {
                        throw new Cyleno.ErrorHandling.Exceptions.CommonException("Failed to RetrieveProperties: \"{0}\". " +
                            "Insufficient privileges. You need to have '{1}' privilege on '{2}' object.",
                            fault.localizedMessage, np.privilegeId, np.@object.type + ":" + np.@object.Value);
                    }
                }
                else if (resObjects == null)
                {
                    // A null result from the unpaged branch is normalized to an empty array, so
                    // callers never receive null from this method.
                    resObjects = Array.Empty<ObjectContent>();
                }

                // Checking of the returned contents is delegated to ValidateVIContents; its
                // wrong-content exception is handled in the catch below.
                Cyleno.Visoap.VISoapErrorHandling.ValidateVIContents(resObjects);
            }
            catch (Exception ex) when (ex is Microsoft.Data.SqlClient.SqlException ||
                                       ex is System.Threading.ThreadAbortException ||
                                       ex is OperationCanceledException)
            {
                // SQL errors, thread aborts and cancellations are rethrown unchanged, so
                // cancellation still ends the operation.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception raised inside the try block is logged here, as a warning for
                // the wrong-content validation exception and as an error otherwise, and is not
                // rethrown. The method still returns resObjects.
                if (ex is Cyleno.ErrorHandling.Exceptions.VIContentValidatingWrongContentException)
                {
                    Utilities.BaseLog.WriteWarn(ex);
                }
                else
                {
                    Utilities.BaseLog.WriteError(ex);
                }
            }

            // By this point resObjects is non-null on every path that reaches the return.
            return resObjects;
        }, nameof(RetrieveProperties));
    }

    /// <summary>
    /// Retrieves the list of users or groups from the specified domain. 
    /// Essentially this returns a subset of all users and group principals on the VirtualCenter server host system.
    /// </summary>
    /// <returns></returns>
    public UserSearchResult[] RetrieveUserGroups(string domain, string searchStr, string belongsToGroup, string belongsToUser, bool exactMatch, bool findUsers, bool findGroups)
    {
        // The debug line is written once per call, outside the ExecuteWithRetry delegate, unlike
        // RetrieveProperties, which logs inside it.
        Utilities.BaseLog.WriteDebug($"[VimApi] RetrieveUserGroups, type '{UserDirectory.type}', ref '{UserDirectory.Value}', " +
            $"domain '{domain}', search string '{searchStr}', belongs to group '{belongsToGroup}', " +
            $"belongs to user '{belongsToUser}', exact match '{exactMatch}', find users '{findUsers}', " +
            $"find groups '{findGroups}'");

        // The user directory reference comes from the connection's ServiceContent, and a null
        // server reply becomes an empty array.
        return ExecuteWithRetry(() =>
        {
            return Client.RetrieveUserGroups(UserDirectory, domain, searchStr, belongsToGroup, belongsToUser, exactMatch, findUsers, findGroups);
        }, nameof(RetrieveUserGroups)) ?? Array.Empty<UserSearchResult>();
    }

    /// <summary>
    /// Get the current time on the server
    /// </summary>
    /// <returns></returns>
    public DateTime CurrentTime(ManagedObjectReference moRef)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] CurrentTime, type '{moRef.type}', ref '{moRef.Value}'");

        // The result has no null fallback, so whatever the port client returns for CurrentTime is
        // passed straight through.
        return ExecuteWithRetry(() =>
        {
            return Client.CurrentTime(moRef);
        }, nameof(CurrentTime));
    }

    /// <summary>
    /// Posts a user-supplied message as an event against the given entity through the event manager
    /// from ServiceContent.
    /// </summary>
    public void LogUserEvent(ManagedObjectReference entity, string msg)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] LogUserEvent, type '{EventManager.type}', ref '{EventManager.Value}', " +
            $"type '{entity.type}', ref '{entity.Value}', message '{msg}'");

        ExecuteWithRetry(() =>
        {
            Client.LogUserEvent(EventManager, entity, msg);
        }, nameof(LogUserEvent));
    }

    /// <summary>
    /// changedValue.Length is read for the log line, so the array must be non-null before the call
    /// is even attempted.
    /// </summary>
    public void UpdateOptions(ManagedObjectReference moRef, OptionValue[] changedValue)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] UpdateOptions, type '{moRef.type}', ref '{moRef.Value}', count '{changedValue.Length}'");

        ExecuteWithRetry(() =>
        {
            Client.UpdateOptions(moRef, changedValue);
        }, nameof(UpdateOptions));
    }

    /// <summary>
    /// The datastore path is passed through unchanged and is not written to the log line.
    /// </summary>
    public void DeleteFile(ManagedObjectReference moRef, string datastorePath)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] DeleteFile, type '{moRef.type}', ref '{moRef.Value}'");

        ExecuteWithRetry(() =>
        {
            Client.DeleteFile(moRef, datastorePath);
        }, nameof(DeleteFile));
    }

    /// <summary>
    /// Only the logged name differs in casing from the port method UnregisterVM.
    /// </summary>
    public void UnregisterVm(ManagedObjectReference moRef)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] UnregisterVM, type '{moRef.type}', ref '{moRef.Value}'");

        ExecuteWithRetry(() =>
        {
            Client.UnregisterVM(moRef);
        }, nameof(UnregisterVm));
    }

    /// <summary>
    /// Issues the Reload call for whatever managed object reference the caller provides.
    /// </summary>
    public void Reload(ManagedObjectReference moRef)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] Reload, type '{moRef.type}', ref '{moRef.Value}'");

        ExecuteWithRetry(() =>
        {
            Client.Reload(moRef);
        }, nameof(Reload));
    }

    /// <summary>
    /// A null port reply is replaced with an empty array so callers can enumerate the result
    /// directly.
    /// </summary>
    public DistributedVirtualPort[] FetchDvPorts(ManagedObjectReference moRef, DistributedVirtualSwitchPortCriteria criteria)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] FetchDVPorts, type '{moRef.type}', ref '{moRef.Value}'");

        return ExecuteWithRetry(() =>
        {
            return Client.FetchDVPorts(moRef, criteria);
        }, nameof(FetchDvPorts)) ?? Array.Empty<DistributedVirtualPort>();
    }

    /// <summary>
    /// The device names are joined into one semicolon-separated string only for the log line; the
    /// original array is sent to the server.
    /// </summary>
    public PhysicalNicHintInfo[] QueryNetworkHint(ManagedObjectReference moRef, string[] devices)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] QueryNetworkHint, type '{moRef.type}', ref '{moRef.Value}', " +
            $"nics '{Cyleno.Helpers.StringHelper.ConvertStringArrayToSemicolonSepString(devices)}'");

        return ExecuteWithRetry(() =>
        {
            return Client.QueryNetworkHint(moRef, devices);
        }, nameof(QueryNetworkHint)) ?? Array.Empty<PhysicalNicHintInfo>();
    }

    /// <summary>
    /// The ticket object is returned as received, with no null substitution.
    /// </summary>
    public VirtualMachineMksTicket AcquireMksTicket(ManagedObjectReference moRef)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] AcquireMksTicket, type '{moRef.type}', ref '{moRef.Value}'");

        return ExecuteWithRetry(() =>
        {
            return Client.AcquireMksTicket(moRef);
        }, nameof(AcquireMksTicket));
    }

    /// <summary>
    /// The only public method here that returns a single field of the reply, .ticket, rather than
    /// the whole reply object. It writes no debug line.
    /// </summary>
    public string GetVcTicket(string serviveKey)
    {
        return ExecuteWithRetry(() =>
        {
            // The session manager reference is built from a fixed type and value instead of being
            // read from ServiceContent like the other managers.
            return Client.AcquireTicket(new ManagedObjectReference()
            {
                type = "SessionManager",
                Value = "SessionManager",
            }, serviveKey);
        }, nameof(GetVcTicket)).ticket;
    }

    /// <summary>
    /// Returns the server's option values matching optionValue. It writes no debug line and applies
    /// no null fallback.
    /// </summary>
    public OptionValue[] QueryOptions(ManagedObjectReference moRef, string optionValue)
    {
        return ExecuteWithRetry(() =>
        {
            return Client.QueryOptions(moRef, optionValue);
        }, nameof(QueryOptions));
    }

    #region Tasks
    /// <summary>
    /// Renames the managed entity. 
    /// If the server does not support Rename_Task for given entity, a fault is thrown
    /// </summary>
    /// <param name="moRef">Managed entity</param>
    /// <param name="newName">New name for the entity</param>
    /// <returns>Task created</returns>
    public Cyleno.Visoap.CSoapTask CreateRenameTask(ManagedObjectReference moRef, string newName)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] Rename_Task, type '{moRef.type}', ref '{moRef.Value}', newName '{newName}'");

        var moRefTask = ExecuteWithRetry(() =>
        {
            return Client.Rename_Task(moRef, newName);
        }, nameof(CreateRenameTask));

        // Each task method ends the same way: the task reference returned by the port call is
        // wrapped together with this client in a CSoapTask.
        return new Cyleno.Visoap.CSoapTask(moRefTask, this);
    }

    /// <summary>
    /// Powers on the virtual machine.
    /// </summary>
    /// <param name="moRef"></param>
    /// <returns></returns>
    public Cyleno.Visoap.CSoapTask CreatePowerOnTask(ManagedObjectReference moRef, ManagedObjectReference host)
    {
        // The host argument is passed to the server but is not included in the log line.
        Utilities.BaseLog.WriteDebug($"[VimApi] PowerOnVM_Task, type '{moRef.type}', ref '{moRef.Value}'");

        var moRefTask = ExecuteWithRetry(() =>
        {
            return Client.PowerOnVM_Task(moRef, host);
        }, nameof(CreatePowerOnTask));

        return new Cyleno.Visoap.CSoapTask(moRefTask, this);
    }

    /// <summary>
    /// Powers off a virtual machine by cutting the power
    /// </summary>
    /// <param name="moRef"></param>
    /// <returns></returns>
    public Cyleno.Visoap.CSoapTask CreatePowerOffTask(ManagedObjectReference moRef)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] PowerOffVM_Task, type '{moRef.type}', ref '{moRef.Value}'");

        var moRefTask = ExecuteWithRetry(() =>
        {
            return Client.PowerOffVM_Task(moRef);
        }, nameof(CreatePowerOffTask));

        return new Cyleno.Visoap.CSoapTask(moRefTask, this);
    }

    /// <summary>
    /// Creates a task to register an existing virtual machine
    /// </summary>
    /// <param name="moRef"></param>
    /// <param name="path"></param>
    /// <param name="name"></param>
    /// <param name="asTemplate"></param>
    /// <param name="pool"></param>
    /// <param name="host"></param>
    /// <returns></returns>
    public Cyleno.Visoap.CSoapTask CreateRegisterVmTask(ManagedObjectReference moRef, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host)
    {
        // pool and host are interpolated directly, so the log shows their ToString output, not
        // their type and value fields.
        Utilities.BaseLog.WriteDebug($"[VimApi] RegisterVM_Task, type '{moRef.type}', ref '{moRef.Value}', path '{path}', " +
            $"name '{name}', asTemplate '{asTemplate}', pool '{pool}', host '{host}'");

        var moRefTask = ExecuteWithRetry(() =>
        {
            return Client.RegisterVM_Task(moRef, path, name, asTemplate, pool, host);
        }, nameof(CreateRegisterVmTask));

        return new Cyleno.Visoap.CSoapTask(moRefTask,this);
    }

    /// <summary>
    /// Creates a task to reconfigure a virtual machine with specified spec
    /// </summary>
    /// <param name="moRef"></param>
    /// <param name="spec"></param>
    /// <returns></returns>
    public Cyleno.Visoap.CSoapTask CreateReconfigVmTask(ManagedObjectReference moRef, VirtualMachineConfigSpec spec)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] ReconfigVM_Task, type '{moRef.type}', ref '{moRef.Value}'");

        var moRefTask = ExecuteWithRetry(() =>
        {
            return Client.ReconfigVM_Task(moRef, spec);
        }, nameof(CreateReconfigVmTask));

        return new Cyleno.Visoap.CSoapTask(moRefTask, this);
    }


    /// <summary>
    /// The snapshot name and description go to the server but not to the log line; memory and
    /// quiesce are passed through unchanged.
    /// </summary>
    public Cyleno.Visoap.CSoapTask CreateSnapshotTask(ManagedObjectReference moRef, string name, string description, bool memory, bool quiesce)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] CreateSnapshot_Task, type '{moRef.type}', ref '{moRef.Value}'");

        var moRefTask = ExecuteWithRetry(() =>
        {
            return Client.CreateSnapshot_Task(moRef, name, description, memory, quiesce);
        }, nameof(CreateSnapshotTask));

        return new Cyleno.Visoap.CSoapTask(moRefTask, this);
    }

    public Cyleno.Visoap.CSoapTask CreateRemoveSnapshotTask(ManagedObjectReference moRef, bool removeChildren)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] RemoveSnapshot_Task, type '{moRef.type}', ref '{moRef.Value}', removeChildren '{removeChildren}'");

        var moRefTask = ExecuteWithRetry(() =>
        {
            // The last argument is a fixed true, so callers of this method can choose
            // removeChildren but not that third flag.
            return Client.RemoveSnapshot_Task(moRef, removeChildren, true);
        }, nameof(CreateRemoveSnapshotTask));

        return new Cyleno.Visoap.CSoapTask(moRefTask, this);
    }

    public Cyleno.Visoap.CSoapTask CreateRevertSnapshotTask(ManagedObjectReference moRef, ManagedObjectReference host)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] RevertToSnapshot_Task, type '{moRef.type}', ref '{moRef.Value}'");

        var moRefTask = ExecuteWithRetry(() =>
        {
            // The last argument is a fixed false and is not exposed to callers.
            return Client.RevertToSnapshot_Task(moRef, host, false);
        }, nameof(CreateRevertSnapshotTask));

        return new Cyleno.Visoap.CSoapTask(moRefTask, this);
    }

    public Cyleno.Visoap.CSoapTask CreateSearchDatastoreTask(ManagedObjectReference moRef, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] SearchDatastore_Task, type '{moRef.type}', ref '{moRef.Value}', path '{datastorePath}'");

        var moRefTask = ExecuteWithRetry(() =>
        {
            return Client.SearchDatastore_Task(moRef, datastorePath, searchSpec);
        }, nameof(CreateSearchDatastoreTask));

        return new Cyleno.Visoap.CSoapTask(moRefTask, this);
    }

    /// <summary>
    /// Identical to CreateSearchDatastoreTask except that it calls the sub-folder variant of the
    /// search.
    /// </summary>
    public Cyleno.Visoap.CSoapTask CreateSearchDatastoreSubFoldersTask(ManagedObjectReference moRef, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] SearchDatastoreSubFolders_Task, type '{moRef.type}', ref '{moRef.Value}', path '{datastorePath}'");

        var moRefTask = ExecuteWithRetry(() =>
        {
            return Client.SearchDatastoreSubFolders_Task(moRef, datastorePath, searchSpec);
        }, nameof(CreateSearchDatastoreSubFoldersTask));

        return new Cyleno.Visoap.CSoapTask(moRefTask, this);
    }

    /// <summary>
    /// The hosts array goes to the server as given and is not logged.
    /// </summary>
    public Cyleno.Visoap.CSoapTask CreateCheckProfileComplianceTask(ManagedObjectReference moRef, ManagedObjectReference[] hosts)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] CheckProfileCompliance_Task, type '{moRef.type}', ref '{moRef.Value}'");

        var moRefTask = ExecuteWithRetry(() =>
        {
            return Client.CheckProfileCompliance_Task(moRef, hosts);
        }, nameof(CreateCheckProfileComplianceTask));

        return new Cyleno.Visoap.CSoapTask(moRefTask, this);
    }

    /// <summary>
    /// Cancels the specified task
    /// </summary>
    /// <param name="moRef">Task to cancel</param>
    public void CancelTask(ManagedObjectReference moRef)
    {
        // Takes the task reference itself, not the entity the task acts on.
        Utilities.BaseLog.WriteDebug($"[VimApi] CancelTask, type '{moRef.type}', ref '{moRef.Value}'");

        ExecuteWithRetry(() =>
        {
            Client.CancelTask(moRef);
        }, nameof(CancelTask));
    }
    #endregion

    public CustomFieldDef AddCustomFieldDef(string name)
    {
        // The reference is read once into a local, so the log line and the SOAP call use the same
        // manager reference.
        var customFieldManager = CustomFieldManager;
        Utilities.BaseLog.WriteDebug($"[VimApi] AddCustomFieldDef, type '{customFieldManager.type}', ref '{customFieldManager.Value}', name '{name}'");

        return ExecuteWithRetry(() =>
        {
            // Only the field name is supplied; the three remaining arguments are sent as null.
            return Client.AddCustomFieldDef(customFieldManager, name, null, null, null);
        }, nameof(AddCustomFieldDef)) ?? new CustomFieldDef();
    }

    /// <summary>
    /// The only method that adds its own handling around ExecuteWithRetry: whatever the wrapper
    /// finally throws is logged with the entity, key and value before it is rethrown.
    /// </summary>
    public void SetField(ManagedObjectReference entity, int key, string value)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] SetField, type '{CustomFieldManager.type}', ref '{CustomFieldManager.Value}', " +
            $"entity type '{entity.type}', entity ref '{entity.Value}', key '{key}', value '{value}'");

        try
        {
            ExecuteWithRetry(() =>
            {
                Client.SetField(CustomFieldManager, entity, key, value);
            }, nameof(SetField));
        }
        catch (Exception ex)
        {
            Utilities.BaseLog.WriteError(ex);
            // Logs the call's inputs in a second line, because the exception alone does not say
            // which entity and key failed.
            Utilities.BaseLog.WriteError("Failed to execute SetField command. Details: Entity {0}:{1}, Key {2}, Value {3}.",
                entity.type, entity.Value, key, value);
            // The rethrow keeps the original exception and stack trace for the caller.
            throw;
        }
    }

    public void RenameCustomFieldDef(int key, string name)
    {
        // Each reference to CustomFieldManager here re-reads ServiceContent from the connection.
        Utilities.BaseLog.WriteDebug($"[VimApi] RenameCustomFieldDef, type '{CustomFieldManager.type}', ref '{CustomFieldManager.Value}', " +
            $"key '{key}', name '{name}'");

        ExecuteWithRetry(() =>
        {
            Client.RenameCustomFieldDef(CustomFieldManager, key, name);
        }, nameof(RenameCustomFieldDef));
    }

    public void RemoveCustomFieldDef(int key)
    {
        // Removes the field definition identified by key through the custom fields manager.
        Utilities.BaseLog.WriteDebug($"[VimApi] RemoveCustomFieldDef, type '{CustomFieldManager.type}', " +
            $"ref '{CustomFieldManager.Value}', key '{key}'");

        ExecuteWithRetry(() =>
        {
            Client.RemoveCustomFieldDef(CustomFieldManager, key);
        }, nameof(RemoveCustomFieldDef));
    }

    /// <summary>
    /// Creates a collector of events and set a filter for event collector
    /// </summary>
    /// <param name="entity">Target entity</param>
    /// <param name="eventTypes">Array of event types</param>
    /// <returns></returns>
    public ManagedObjectReference CreateFilterForEvents(ManagedObjectReference entity, string[] eventTypes)
    {
        // Three server calls run in sequence inside one delegate: create an event collector, set
        // its page size, then create a property filter on it. The returned reference is the
        // filter, not the collector.
        return ExecuteWithRetry(() =>
        {
            // Create new event filter for the event collector
            var eventMgr = EventManager;
            // The property collector is captured here and later receives the filter, so its update
            // calls are where changes to the collector's latestPage appear.
            var propertyCollector = PropertyCollector;
            var eventFilter = new EventFilterSpec()
            {
                type = eventTypes,
                entity = new EventFilterSpecByEntity()
                {
                    entity = entity,
                    recursion = EventFilterSpecRecursionOption.all
                }
            };

            // Create event collector object on the server-side
            var mgrCollector = Client.CreateCollectorForEvents(eventMgr, eventFilter);

            // Set the page size limit on the server-side
            Client.SetCollectorPageSize(mgrCollector, 75);

            // The property spec targets the collector's own type, read from the reference the
            // server just returned.
            var changeSpec = new PropertySpec
            {
                type = mgrCollector.type
            };

            // Only latestPage is watched, so the filter reports changes to that property alone.
            changeSpec.pathSet = new string[] { "latestPage" };

            // Create object specification to define the starting point for this filter
            ObjectSpec spec = new ObjectSpec
            {
                obj = mgrCollector,
                skip = false,
                skipSpecified = true
            };

            // Create property filter specification
            var containerFilterSpec = new PropertyFilterSpec()
            {
                propSet = new PropertySpec[] { changeSpec },
                objectSet = new ObjectSpec[] { spec }
            };

            // Create filter to observe changes to the collector, the filter will be automatically destroyed by the server 
            // when the object being filtered is destroyed or when there is an error
            return Client.CreateFilter(propertyCollector, containerFilterSpec, true);
        }, nameof(CreateFilterForEvents));
    }

    /// <summary>
    /// Creates a collector of tasks and set a filter for task collector
    /// </summary>
    /// <param name="entity">Target entity</param>
    /// <returns></returns>
    public ManagedObjectReference CreateFilterForTask(ManagedObjectReference entity)
    {
        return ExecuteWithRetry(() =>
        {
            // Create new task filter for the task collector
            var taskMgr = TaskManager;
            var propertyCollector = PropertyCollector;
            // Mirrors the event filter, but has no event-type list and makes no page-size call, so
            // this task collector keeps the server's page size.
            var taskFilter = new TaskFilterSpec()
            {
                entity = new TaskFilterSpecByEntity()
                {
                    entity = entity,
                    recursion = TaskFilterSpecRecursionOption.all
                }
            };

            // Create task collector on server-side
            var mgrCollector = Client.CreateCollectorForTasks(taskMgr, taskFilter);

            // As with events, the property watched on the task collector is latestPage.
            var changeSpec = new PropertySpec()
            {
                type = mgrCollector.type
            };

            changeSpec.pathSet = new string[] { "latestPage" };

            // Create object specification to define the starting point for this filter
            ObjectSpec spec = new ObjectSpec
            {
                obj = mgrCollector,
                skip = false,
                skipSpecified = true
            };

            // The returned filter can be removed with DestroyPropertyFilter.
            var containerFilterSpec = new PropertyFilterSpec()
            {
                propSet = new PropertySpec[] { changeSpec },
                objectSet = new ObjectSpec[] { spec }
            };

            // Create filter to observe changes to the collector, the filter will be automatically destroyed by the server 
            // when the object being filtered is destroyed or when there is an error
            return Client.CreateFilter(propertyCollector, containerFilterSpec, true);
        }, nameof(CreateFilterForTask));
    }

    /// <summary>
    /// Create an event collector for events sent by specific vCenter server or ESX host system
    /// </summary>
    /// <param name="eventFilterSpec"></param>
    /// <returns></returns>
    public ManagedObjectReference CreateCollectorForEvents(EventFilterSpec eventFilterSpec)
    {
        // The debug line is written inside the delegate, so it is logged each time
        // ExecuteWithRetry runs the delegate.
        return ExecuteWithRetry(() =>
        {
            var moRef = EventManager;
            Utilities.BaseLog.WriteDebug($"[VimApi] CreateCollectorForEvents, type '{moRef.type}', ref '{moRef.Value}'");

            var collector = Client.CreateCollectorForEvents(moRef, eventFilterSpec);

            // Rewinds the iterator of a collector to the first element of the result set. 
            if (collector != null)
            {
                // Rewinding positions the collector at the start of its result set before the
                // first read. A null collector skips the rewind and is returned as null.
                Client.RewindCollector(collector);
            }

            return collector;
        }, nameof(CreateCollectorForEvents));
    }

    /// <summary>
    /// Retrieves a specified number of latest events from a specified event history collector
    /// </summary>
    /// <param name="collector"></param>
    /// <param name="pageSize"></param>
    /// <returns></returns>
    public IList<Cyleno.Visoap.CutEvent> ReadEventsFromCollector(ManagedObjectReference collector, int pageSize)
    {
        // The log tag names the port method ReadNextEvents, not this method's name.
        Utilities.BaseLog.WriteDebug($"[VimApi] ReadNextEvents, type '{collector.type}', ref '{collector.Value}'");
        var events = ExecuteWithRetry(() =>
        {
            return Client.ReadNextEvents(collector, pageSize);
        }, nameof(ReadEventsFromCollector)) ?? Array.Empty<Event>();

        // Each raw Event is wrapped in a CutEvent, and the result is a new list. A null reply
        // yields an empty list; for example, a page of 3 events gives a list of 3 wrappers.
        return events.Select(e => new Cyleno.Visoap.CutEvent(e)).ToList();
    }

    /// <summary>
    /// Removes a filter 
    /// </summary>
    /// <param name="moRef"></param>
    public void DestroyPropertyFilter(ManagedObjectReference moRef)
    {
        // Takes a filter reference such as the ones returned by CreateFilterForEvents and
        // CreateFilterForTask.
        Utilities.BaseLog.WriteDebug($"[VimApi] DestroyPropertyFilter, type '{moRef.type}', ref '{moRef.Value}'");

        ExecuteWithRetry(() =>
        {
            Client.DestroyPropertyFilter(moRef);
        }, nameof(DestroyPropertyFilter));
    }

    /// <summary>
    /// Get all of the available performance counters for the specified managed object over the specified time interval. 
    /// </summary>
    /// <param name="entity">entity might be Virtual Machine, Host or Cluster</param>
    /// <param name="beginTime">Start of the time interval</param>
    /// <param name="endTime">End of the time interval</param>
    /// <param name="intervalId">Specifies the interval (a.k.a. samplingPeriod) of the performance data</param>
    /// <returns></returns>
    public PerfMetricId[] QueryAvailablePerfMetric(ManagedObjectReference entity, DateTime beginTime, DateTime endTime, int intervalId)
    {
        // The performance manager reference is read from ServiceContent for the log line and again
        // inside the delegate.
        Utilities.BaseLog.WriteDebug($"[VimApi] QueryAvailablePerfMetric, type '{PerformaceManager.type}', " +
            $"ref '{PerformaceManager.Value}', entityType '{entity.type}', entityRef '{entity.Value}', " +
            $"beginTime '{beginTime}', endTime '{endTime}', intervalId '{intervalId}'");

        return ExecuteWithRetry(() =>
        {
            return Client.QueryAvailablePerfMetric(PerformaceManager, entity, beginTime, endTime, intervalId);
        }, nameof(QueryAvailablePerfMetric));
    }

    /// <summary>
    /// Passes the entity and the performance manager to the server and returns the summary with no
    /// null fallback.
    /// </summary>
    public PerfProviderSummary QueryPerfProviderSummary(ManagedObjectReference entity)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] QueryPerfProviderSummary, type '{PerformaceManager.type}', " +
            $"ref '{PerformaceManager.Value}', entityType '{entity.type}', entityRef '{entity.Value}'");

        return ExecuteWithRetry(() =>
        {
            return Client.QueryPerfProviderSummary(PerformaceManager, entity);
        }, nameof(QueryPerfProviderSummary));
    }

    /// <summary>
    /// Retrieves performance data for the specified managed entity.
    /// The QueryPerf method provides a single point of access for querying performance data of a Vim managed entity.
    /// </summary>
    /// <param name="querySpec"></param>
    /// <returns>Returns null if none of the metrics specified in PerfQuerySpec.metricId are in the collection interval of the provided entity</returns>
    public PerfEntityMetricBase[] QueryPerf(ManagedObjectReference moRef, PerfQuerySpec[] querySpec)
    {
        // moRef is supplied by the caller rather than taken from the performance manager property,
        // and the result is not replaced when null.
        Utilities.BaseLog.WriteDebug($"[VimApi] QueryPerf, type '{moRef.type}', ref '{moRef.Value}'");

        return ExecuteWithRetry(() =>
        {
            return Client.QueryPerf(moRef, querySpec);
        }, nameof(QueryPerf));
    }

    /// <summary>
    /// A null reply becomes an empty array.
    /// </summary>
    public LicenseAvailabilityInfo[] QueryLicenseSourceAvailability(ManagedObjectReference host)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] QueryLicenseSourceAvailability, type '{LicenseManager.type}', ref '{LicenseManager.Value}'");

        return ExecuteWithRetry(() =>
        {
            return Client.QueryLicenseSourceAvailability(LicenseManager, host);
        }, nameof(QueryLicenseSourceAvailability)) ?? Array.Empty<LicenseAvailabilityInfo>();
    }

    public LicenseUsageInfo QueryLicenseUsage(ManagedObjectReference host)
    {
        // A null host is logged as "this" and is still sent as null to the server.
        Utilities.BaseLog.WriteDebug($"[VimApi] QueryLicenseUsage, type '{LicenseManager.type}', ref '{LicenseManager.Value}', " +
            $"host '{(host == null ? "this" : host.Value)}'");

        return ExecuteWithRetry(() =>
        {
            return Client.QueryLicenseUsage(LicenseManager, host);
        }, nameof(QueryLicenseUsage));
    }

    public LicenseFeatureInfo[] QuerySupportedFeatures(ManagedObjectReference host)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] QuerySupportedFeatures, type '{LicenseManager.type}', ref '{LicenseManager.Value}'");

        return ExecuteWithRetry(() =>
        {
            return Client.QuerySupportedFeatures(LicenseManager, host);
        }, nameof(QuerySupportedFeatures)) ?? Array.Empty<LicenseFeatureInfo>();
    }

    /// <summary>
    /// The license assignment manager is passed in by the caller because it is not among the
    /// ServiceContent references held here.
    /// </summary>
    public LicenseAssignmentManagerLicenseAssignment[] QueryAssignedLicenses(ManagedObjectReference licenseAssignmentManager, string entityId)
    {
        Utilities.BaseLog.WriteDebug($"[VimApi] QueryAssignedLicenses, type '{licenseAssignmentManager.type}', ref '{licenseAssignmentManager.Value}'");

        return ExecuteWithRetry(() =>
        {
            return Client.QueryAssignedLicenses(licenseAssignmentManager, entityId);
        }, nameof(QueryAssignedLicenses)) ?? Array.Empty<LicenseAssignmentManagerLicenseAssignment>();
    }

    /// <summary>
    /// To determine if it is possible to find updated objects in the PropertyCollector subscription
    /// </summary>
    /// <param name="version">A string representing the time stamp, previously returned by WaitForUpdates</param>
    /// <returns>UpdateSet</returns>
    public UpdateSet CheckForUpdates(string version)
    {
        // The version string is passed back to the same property collector that owns the filters
        // created above.
        Utilities.BaseLog.WriteDebug($"[VimApi] CheckForUpdates, type '{PropertyCollector.type}', ref '{PropertyCollector.Value}', version '{version}'");

        return ExecuteWithRetry(() =>
        {
            return Client.CheckForUpdates(PropertyCollector, version);
        }, nameof(CheckForUpdates));
    }

    /// <summary>
    /// Retrieves the next set of updates associated with the PropertyCollector from service.
    /// </summary>
    /// <param name="version"></param>
    /// <returns>UpdateSet</returns>
    public UpdateSet WaitForUpdates(string version)
    {
        // Uses the same property collector and the same version convention as CheckForUpdates.
        Utilities.BaseLog.WriteDebug($"[VimApi] WaitForUpdates, type '{PropertyCollector.type}', ref '{PropertyCollector.Value}', version '{version}'");

        return ExecuteWithRetry(() =>
        {
            return Client.WaitForUpdates(PropertyCollector, version);
        }, nameof(WaitForUpdates));
    }

    /// <summary>
    /// Cancels the WaitForUpdates operation, which forces WaitForUpdates to return immediately
    /// </summary>
    public void CancelWaitForUpdates()
    {
        // Targets the same property collector as WaitForUpdates, so it affects waits made through
        // this connection's collector.
        Utilities.BaseLog.WriteDebug($"[VimApi] CancelWaitForUpdates, type '{PropertyCollector.type}', ref '{PropertyCollector.Value}'");

        ExecuteWithRetry(() =>
        {
            Client.CancelWaitForUpdates(PropertyCollector);
        }, nameof(CancelWaitForUpdates));
    }
    #endregion
    #region Private Members

    /// <summary>
    /// The method generates one-line description of PropertyFilterSpec for debug logging
    /// </summary>
    /// <param name="specSet"></param>
    /// <returns></returns>
    private string GetPropertySpecStringInLine(PropertyFilterSpec[] specSet)
    {
        // Builds a multi-line text despite the method name: every ObjectSpec and PropertySpec
        // block is separated by Environment.NewLine.
        var ouputString = new System.Text.StringBuilder();
        // A null spec set produces an empty string, so this method can be called from the log line
        // without a guard.
        if (specSet != null)
        {
            foreach (var filterSpec in specSet)
            {
                if (filterSpec.objectSet != null)
                {
                    foreach (var objSpec in filterSpec.objectSet)
                    {
                        // Each ObjectSpec becomes its own block: a header line, the object as
                        // type:value with its skip flag, then the selection set names.
                        ouputString.Append(Environment.NewLine);
                        ouputString.Append("ObjectSpec: ");
                        ouputString.Append(Environment.NewLine);
                        // The helper receives both skipSpecified and skip, so an unset skip can be
                        // shown differently from an explicit false.
                        ouputString.Append("Object: " + objSpec.obj.type + ":" + objSpec.obj.Value + " skip: " + Cyleno.Helpers.StringHelper.GetYesNoNotSetStringByBool(objSpec.skipSpecified, objSpec.skip));
                        ouputString.Append(Environment.NewLine);
                        ouputString.Append("Selection set: ");
                        if (objSpec.selectSet != null)
                        {
                            foreach (var set in objSpec.selectSet)
                            {
                                // Every name is followed by a comma and a space, so selection sets
                                // named a and b give "Selection set: a, b, ".
                                ouputString.Append(set.name + ", ");
                            }
                        }
                    }
                }
                // PropertySpec blocks follow all ObjectSpec blocks of the same filter spec, each
                // listing the type, the all flag and the comma-separated paths.
                if (filterSpec.propSet != null)
                {
                    foreach (var propSpec in filterSpec.propSet)
                    {
                        ouputString.Append(Environment.NewLine);
                        ouputString.Append("PropertySpec: ");
                        ouputString.Append(Environment.NewLine);
                        ouputString.Append("Type: " + propSpec.type + " all properties: " + Cyleno.Helpers.StringHelper.GetYesNoNotSetStringByBool(propSpec.allSpecified, propSpec.all));
                        ouputString.Append(Environment.NewLine);
                        ouputString.Append("Path list: " + Cyleno.Helpers.StringHelper.StringEnumerableToCommaSepString(propSpec.pathSet));
                    }
                }
                // A trailing line break separates one filter spec from the next.
                ouputString.Append(Environment.NewLine);
            }
        }
        // For a null or empty specSet the result is the empty string.
        return ouputString.ToString();
    }

    #endregion
}
