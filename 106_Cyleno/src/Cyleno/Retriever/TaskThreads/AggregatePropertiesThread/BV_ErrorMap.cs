/*
 * Collects tag errors for one container and merges errors that have the same message into a single
 * BV_Error. DoLog writes each merged error to BaseLog, and Save writes them all as XML to a
 * TagsXml folder under the log directory, in a file named after the container. Test and Test2
 * build sample errors and IDs by hand.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Threading;
using Microsoft.Data.SqlClient;
using Cyleno.Visoap;
using Utilities;
using Cyleno.Retriever.TaskThreads.AggregatePropertiesThread;
using VISoap.TagsRetriever;
using System.IO;
using Cyleno.Reporter.Shared;
using System.Diagnostics;

namespace Cyleno.Retriever.TaskThreads.AggregatePropertiesThread
{
    public class BV_ErrorMap
    {
        string m_Container;

        /// <summary>
        /// Keyed by the exact exception message with the default case-sensitive comparer, so
        /// messages that differ only in case stay separate.
        /// </summary>
        Dictionary<string, BV_Error> m_ErrorsByMessage = new Dictionary<string, BV_Error>();

        /// <summary>
        /// A null container throws ArgumentNullException and an empty one throws
        /// InvalidOperationException; the name is later used as the XML file name.
        /// </summary>
        public BV_ErrorMap(string container)
        {
            if (container == null) throw new ArgumentNullException("container");

            if (string.IsNullOrEmpty(container))
                throw new InvalidOperationException("container is empty");
            else m_Container = container;
        }

        public bool IsEmpty
        {
            get
            {
                return m_ErrorsByMessage.Count < 1;
            }
        }

        /// <summary>
        /// A null collection throws, and each element goes through AddException, so a null element
        /// throws there.
        /// </summary>
        public void AddExceptions(IEnumerable<TagsException> exceptions)
        {
            if (exceptions == null)
            {
                throw new ArgumentNullException("BV_ErrorMap.AddExceptions (exceptions)");
            }

            foreach (TagsException exc in exceptions)
            {
                AddException(exc);
            }
        }

        /// <summary>
        /// The first exception with a given message creates a BV_Error, and later ones with the
        /// same message are added to it; a null exception or an empty message throws.
        /// </summary>
        public void AddException(TagsException exc)
        {
            if (exc == null)
            {
                throw new ArgumentNullException("BV_ErrorMap.AddException (exc)");
            }

            if (string.IsNullOrEmpty(exc.Message))
            {
                throw new InvalidOperationException("exc.Message is null or empty", exc);
            }

            BV_Error error;

            if (m_ErrorsByMessage.TryGetValue(exc.Message, out error) == false)
            {
                error = new BV_Error(exc);
                m_ErrorsByMessage.Add(exc.Message, error);
            }
            else
            {
                error.AddException(exc);
            }
        }

        public void DoLog()
        {
            foreach (BV_Error error in m_ErrorsByMessage.Values)
            {
                BaseLog.WriteError(error.GetLogStr());
            }
        }

        /// <summary>
        /// An error that fails to convert to XML is logged and left out of the file. An
        /// InvalidOperationException from that step is rethrown into the outer catch, which logs it
        /// and ends Save without writing the file; only database, abort and cancellation errors
        /// leave Save.
        /// </summary>
        public void Save()
        {
            try
            {
                var fileName = Path.Combine(SharedConstants.LogDirectory, "TagsXml", m_Container + ".xml");

                FileInfo fi = new FileInfo(fileName);

                if (!Directory.Exists(fi.DirectoryName))
                {
                    Directory.CreateDirectory(fi.DirectoryName);
                }

                XmlDocument result = new XmlDocument();

                // A single error stays the document's root; two or more go under one Errors root.
                XmlNode root = result;
                if (m_ErrorsByMessage.Count > 1)
                    root = result.AppendChild(result.CreateElement("Errors"));

                foreach (BV_Error error in m_ErrorsByMessage.Values)
                {
                    try
                    {
                        var temp_doc = error.GetXml(true);

                        var node = result.ImportNode(temp_doc.DocumentElement, true);

                        root.AppendChild(node);
                    }
                    catch (Exception exc)
                    {
                        BaseLog.WriteError(exc);

                        if (exc is SqlException || exc is InvalidOperationException)
                            throw;
                    }
                }

                result.Save(fileName);
            }
            catch (Exception exc)
            {
                BaseLog.WriteError(exc);

                if (exc is SqlException || exc is ThreadAbortException || exc is OperationCanceledException)
                    throw;
            }
        }

        /// <summary>
        /// Builds two Full_ID values from the same tag string and compares them with ==.
        /// </summary>
        public static void Test2()
        {
            var fid_str = "InventoryServiceTag-b3771b35-20d0-4c23-a81b-1f60f4953f53";

            var fid_str2 = Full_ID.MakeTagFull_ID(fid_str);

            var fid = new Full_ID(fid_str2);

            var fid2 = new Full_ID(fid_str2);

            var test = (fid == fid2);
        }

        /// <summary>
        /// Builds two TagsExceptions with filled fields, merges the second into a BV_Error made
        /// from the first, saves the XML to test.txt and passes that file to Process.Start.
        /// </summary>
        public static void Test()
        {
            TagsException exc = new TagsException("test exception");

            exc.S_CategoryRef = "cat-ref-test";
            exc.S_TagRef = "tag-ref-test";
            exc.S_Category_Tag_Name = "test\\test";
            exc.S_MoRef = "moref-test";
            exc.Script = "test script";
            exc.Action = "test action";
            exc.CollectingMethod = ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.InventoryService;
            exc.CollectingMethod65 = ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.InventoryService;

            TagsException exc2 = new TagsException("test exception 2");

            exc2.S_CategoryRef = "cat-ref-test 2";
            exc2.S_TagRef = "tag-ref-test 2";
            exc2.S_Category_Tag_Name = "test\\test 2";
            exc2.S_MoRef = "moref-test 2";
            exc2.Script = "test script 2";
            exc2.Action = "test action 2";
            exc2.CollectingMethod = ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.InventoryService;
            exc2.CollectingMethod65 = ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.InventoryService;

            try
            {
                throw exc;
            }
            catch (TagsException tagsExc)
            {
                var fileName = @"test.txt";

                var errorsByMessage = new BV_Error(tagsExc);

                errorsByMessage.AddException(exc2);

                var doc = errorsByMessage.GetXml(true);

                doc.Save(fileName);

                Process.Start(fileName);
            }
        }
    }
}
