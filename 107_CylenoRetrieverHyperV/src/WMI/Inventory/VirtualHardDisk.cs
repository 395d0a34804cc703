/*
 * Loads a Hyper-V virtual hard disk's maximum size, current file size and type on first use by
 * calling Msvm_ImageManagementService methods through WMI and parsing the XML they return. Each
 * public property calls retrieve, which does work only while neither _hasRetrieve nor
 * _failedRetrieve is set. When the invoker reports IsV2, retrieve makes two calls (setting data,
 * then state); otherwise it makes one info call. Each call runs getDiskXml on a pool task under a
 * lock shared by every instance, waits for any asynchronous job, and leaves the result in _diskXml
 * for retrieve to read through XPath lookups.
 */
using System;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Microsoft.Win32;
using Cyleno.Retriever.WMI;
using Utilities;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    public class VirtualHardDisk
    {
        /// <summary>
        /// Image path passed as the Path argument of every Msvm_ImageManagementService call.
        /// </summary>
        private string _path;
        private WMIInvoker _wmiInvoker;
        private WmiCache _wmiCache;
        /// <summary>
        /// Set only after every value has been parsed. _failedRetrieve stops all later attempts, so
        /// properties then return whatever was stored before the failure.
        /// </summary>
        private bool _hasRetrieve;
        private bool _failedRetrieve;
        private long _maxSize;
        private long _size;
        /// <summary>
        /// Written by getDiskXml on a pool thread and read by retrieve. getDiskXml nulls it before
        /// each invocation, so an empty value means that call produced nothing.
        /// </summary>
        private string _diskXml;
        private string _type;

        /// <summary>
        /// Values read from the job instance's JobState property. Starting and Running keep the
        /// polling loop in getDiskXml going, and any other value ends it.
        /// </summary>
        private enum JobState : ushort
        {
            Starting = 3,
            Running = 4,
            Completed = 7
        }

        /// <summary>
        /// Static, so getDiskXml calls from all VirtualHardDisk instances run one at a time against
        /// the cached WMI objects.
        /// </summary>
        private static volatile object _lockObject = new object();

        public VirtualHardDisk(string path, WMIInvoker wmiInvoker, WmiCache wmiCache)
        {
            _path = path;
            _wmiInvoker = wmiInvoker;
            _wmiCache = wmiCache;
        }

        /// <summary>
        /// Each property read may trigger the WMI calls. After a failure it returns the default 0
        /// or null, or a value parsed before the failure.
        /// </summary>
        public Int64 MaxSize
        {
            get
            {
                retrieve();
                return _maxSize;
            }
        }

        public Int64 Size
        {
            get
            {
                retrieve();
                return _size;
            }
        }

        public string Type
        {
            get
            {
                retrieve();
                return _type;
            }
        }

        private void retrieve()
        {
            if (_hasRetrieve || _failedRetrieve) return;
            try
            {
                // The V2 path needs two calls, because setting data holds the size limit and type
                // while the state holds the file size.
                if (_wmiInvoker.IsV2)
                {
                    using (Task retrieveTask = Task.Run(() =>
                    {
                        getDiskXml("GetVirtualHardDiskSettingData", "SettingData");
                    }))
                    {
                        retrieveTask.Wait(TimeSpan.FromMinutes(20));

                        // A null here is also how getDiskXml reports an invocation error or a
                        // missing output parameter, since it nulls _diskXml first.
                        if (String.IsNullOrEmpty(_diskXml))
                        {
                            _failedRetrieve = true;
                            return;
                        }
                    }

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(_diskXml);
                    // long.Parse throws on a missing or non-numeric value, and the catch below
                    // then marks the retrieval as failed.
                    _maxSize = long.Parse(getDiskProperty(doc, "MaxInternalSize"));
                    _type = getVhdType(getDiskProperty(doc, "Type"));

                    using (Task retrieveTask = Task.Run(() =>
                    {
                        getDiskXml("GetVirtualHardDiskState", "State");
                    }))
                    {
                        retrieveTask.Wait(TimeSpan.FromMinutes(20));

                        // Returns without setting either flag, so _maxSize and _type are kept and
                        // the next property read repeats both calls.
                        if (String.IsNullOrEmpty(_diskXml))
                        {
                            return;
                        }
                    }

                    doc = new XmlDocument();
                    doc.LoadXml(_diskXml);
                    _size = long.Parse(getDiskProperty(doc, "FileSize"));
                    _hasRetrieve = true;
                }
                else
                {
                    // The older info method returns all three values in one document.
                    using (Task retrieveTask = Task.Run(() =>
                    {
                        getDiskXml("GetVirtualHardDiskInfo", "Info");
                    }))
                    {
                        retrieveTask.Wait(TimeSpan.FromMinutes(20));

                        if (String.IsNullOrEmpty(_diskXml))
                        {
                            _failedRetrieve = true;
                            return;
                        }
                    }

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(_diskXml);
                    _maxSize = long.Parse(getDiskProperty(doc, "MaxInternalSize"));
                    _size = long.Parse(getDiskProperty(doc, "FileSize"));
                    _type = getVhdType(getDiskProperty(doc, "Type"));
                    _hasRetrieve = true;
                }
            }
            catch (Exception e)
            {
                // Covers XML parse errors, missing properties and number format errors, so a bad
                // document disables further attempts instead of propagating.
                _failedRetrieve = true;
                BaseLog.WriteError("Thread thrown an exception while was trying to get vhd information", e);
            }
        }

        /// <summary>
        /// Maps the numeric type code to a name. For example, "3" gives "Dynamic", and an unlisted
        /// "7" gives "Unknown(7)".
        /// </summary>
        private string getVhdType(string type)
        {
            switch (type)
            {
                case "2":
                    return "Fixed";
                case "3":
                    return "Dynamic";
                case "4":
                    return "Differencing";
                default:
                    return string.Format("Unknown({0})", type);
            }
        }

        private string getDiskProperty(XmlDocument doc, string PropName)
        {
            // For PropName "FileSize", this selects the text of the VALUE child of the first
            // PROPERTY element whose NAME attribute is 'FileSize'.
            string strXMLPath = string.Format("//PROPERTY[@NAME = '{0}']/VALUE/child::text()", PropName);

            XmlNode node = doc.SelectSingleNode(strXMLPath);
            if (node == null)
            {
                // A missing ParentPath yields an empty string, while any other missing property is
                // treated as malformed XML.
                if (PropName == "ParentPath")
                {
                    //Differencing hard disk doesn't have ParentPath property
                    return string.Empty;
                }
                else
                {
                    throw new Exception("Invalid VHD disk info XML");
                }
            }

            return node.Value;
        }

       /// <summary>
       /// Translates an ErrorCode string into text. Input that cannot be converted leaves err at -1
       /// and gives "Unknown", and "32779" gives "File Not Found".
       /// </summary>
       string getErrorMsgByCode(string errCode)
        {
            int err = -1;
            try
            {
                err = Convert.ToInt32(errCode);
            }
            catch
            {
                // Do nothing
            }

            switch (err)
            {
                case 32768://"Failed":1
                    return "Failed";

                case 32769://"Access Denied":2
                    return "Access Denied";

                case 32770://"Not Supported":3
                    return "Not Supported";

                case 32771://"Status is unknown":4
                    return "Status is unknown";

                case 32772://"Timeout":5
                    return "Timeout";

                case 32773://"Invalid parameter":6
                    return "Invalid parameter";

                case 32774://"System is in use":7
                    return "System is in use";

                case 32775://"Invalid state for this operation":8
                    return "Invalid state for this operation";

                case 32776://"Incorrect data type":9
                    return "Incorrect data type";

                case 32777://"System is not available":10
                    return "System is not available";

                case 32778://"Out of memory":11
                    return "Out of memory";

                case 32779://"File Not Found":12
                    return "File Not Found";

                default: //"Unknown":0
                    return "Unknown";
            }
        }

        /// <summary>
        /// Invokes methodName on the image management service, waits for a job if the method
        /// started one, and stores the output parameter named outParamName in _diskXml.
        /// </summary>
        void getDiskXml(string methodName, string outParamName)
        {
            // Retrieve functionality works from different threads and take WMI objects by alias from WmiCache.
            // It means that objects ManagementObject (and other WMI objects) are shared.
            // Working with the same object from different threads simultaneously leads to crash.
            // Therefore, we need to synchronize threads here.
            lock (_lockObject)
            {
                try
                {
                    ManagementBaseObject outParams = null;

                    //get VHD XML
                    try
                    {
                        BaseLog.WriteInfo("Retrieving vhd information from {0}", _path);
                        // Cleared before the call, so a failed invocation leaves null for retrieve
                        // to detect.
                        _diskXml = null;
                        var svc = _wmiCache.CacheGetInstances(_wmiInvoker, "Msvm_ImageManagementService").FirstOrDefault();
                        var ins = svc.GetMethodParameters(methodName);

                        ins["Path"] = _path;

                        outParams = svc.InvokeMethod(methodName, ins, null);
                    }
                    catch (Exception e)
                    {
                        BaseLog.WriteError($"Failed to invoke {methodName} of Msvm_ImageManagementService", e);
                    }

                    // Returning here leaves _diskXml null, which retrieve treats as a failure on
                    // every path.
                    if (outParams == null)
                    {
                        BaseLog.WriteWarn("outParams is null. Return.");
                        return;
                    }

                    // Defaults to MaxValue, so a missing ReturnValue falls into the nonzero branch
                    // below and is logged as a failure.
                    UInt32 retValue = UInt32.MaxValue;

                    BaseLog.WriteInfo("Try to get return value...");
                    object rv = outParams.GetValue("ReturnValue");
                    if (rv == null)
                    {
                        BaseLog.WriteWarn("ReturnValue is null.");
                    }
                    else
                    {
                        retValue = (uint)rv;
                    }

                    //get vhd information
                    //one function call could be run sync or async
                    if (retValue == 4096)
                    {
                        //J.St.-->wait job-->J.C => Complete success
                        //J.St.-->wait job-->J.E => Error
                        BaseLog.WriteInfo("Try to get Job value...");
                        // A return value of 4096 means the method started an asynchronous job. Job
                        // holds the path used to fetch the job instance from the cache.
                        string job = (string)outParams.GetValue("Job");

                        BaseLog.WriteInfo("Job value is {0}. Try to get Instance...", job);
                        var jobParams = _wmiCache.CacheGetInstance(_wmiInvoker, job);
                        if (jobParams == null)
                        {
                            BaseLog.WriteWarn("Job Instance is null.");
                        }
                        else
                        {
                            BaseLog.WriteWarn("Waiting job...");

                            JobState totalState;
                            // 9000 iterations of a 100 ms sleep cap the polling at about 15
                            // minutes, plus the time each Get refresh takes.
                            int timeToWait = 9000;

                            do
                            {
                                Thread.Sleep(100);
                                // Get re-reads the instance from WMI, otherwise JobState would
                                // keep the value it had when the instance was cached.
                                jobParams.Get();
                                totalState = (JobState)jobParams.GetValue("JobState");

                                if (!(totalState == JobState.Starting || totalState == JobState.Running))
                                    break;

                            } while (--timeToWait > 0);

                            BaseLog.WriteWarn("Waiting job complete.");

                            // Also reached when polling runs out while the job is still Starting
                            // or Running, which counts as a failure.
                            if (totalState != JobState.Completed)
                            {
                                string errDescr = jobParams.GetStringValue("ErrorDescription");
                                string errCode = jobParams.GetStringValue("ErrorCode");

                                if (String.IsNullOrEmpty(errDescr))
                                {
                                    // Jobs that give no description fall back to the text mapped
                                    // from their numeric code.
                                    errDescr = getErrorMsgByCode(errCode);
                                }

                                // There is a description in exception because there is method "ProcessException" in that method.
                                _failedRetrieve = true;
                                BaseLog.WriteError(new Exception(string.Format("Failed to get VHD file information {2}. ErrorCode: {0}. ErrorDescription: {1}",
                                        errCode, errDescr, _path)));
                            }
                        }
                    }
                    //returned error code. if ReturnValue is 0 - no job, if -1 - error
                    else if (retValue != 0)
                    {
                        // A return value of 0 means the call finished synchronously with results
                        // in outParams. Any other value is an error code.
                        _failedRetrieve = true;
                        // There is a description in exception because there is method "ProcessException" in that method.
                        BaseLog.WriteError(new Exception(string.Format("Failed to get VHD file information {1}. ReturnValue: {0}", retValue, _path)));
                    }

                    if (!_failedRetrieve)
                    {
                        BaseLog.WriteInfo("Retrieving vhd information from {0} was successful.", _path);
                    }

                    BaseLog.WriteInfo("Get value outParamName: " + (outParamName == null ? "null" : outParamName));
                    // The output parameter is read even after a failure was logged above. Its name
                    // is SettingData, State or Info, depending on the caller.
                    _diskXml = (string)outParams.GetValue(outParamName);
                }
                catch (Exception ex)
                {
                    // Errors from reading outParams or the job go here, leaving _diskXml at
                    // whatever value was set before the exception.
                    WMIHelper.ProcessException(string.Format("Failed to retrieve vhd file information from {0}", _path), ex);
                }
            }
        }
    }
}
