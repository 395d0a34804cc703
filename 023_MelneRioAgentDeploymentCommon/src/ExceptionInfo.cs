/*
 * Snapshots an exception chain as a serializable object: message, type name, stack trace, Data
 * entries and a recursively built inner snapshot. The source is either a live Exception or an XML
 * record.
 */
using System;
using System.Collections;
using System.Xml.Linq;
using System.Collections.Generic;

namespace MelneRio.Agent.Deployment.Common
{
    [Serializable]
    public sealed class ExceptionInfo
    {
        public readonly string Message;
        public readonly string ExceptionType;
        public ExceptionInfo InnerException { get; }
        public readonly string StackTrace;

        public readonly Dictionary<string, object> Data = new Dictionary<string, object>();

        public ExceptionInfo(Exception error)
        {
            if (error == null)
                throw new ArgumentNullException("error");

            Message = error.Message;
            ExceptionType = error.GetType().FullName;
            StackTrace = error.StackTrace;
            
            if (error.Data != null && error.Data.Count > 0)
            {
                // Keys are converted to strings and values kept as they are; two keys with the
                // same text make Add throw.
                foreach (DictionaryEntry item in error.Data)
                    Data.Add(item.Key.ToString(), item.Value);
            }

            if (error.InnerException != null)
                InnerException = new ExceptionInfo(error.InnerException);
        }

        /// <summary>
        /// Requires a Type attribute and takes the first child element as the message whatever its
        /// name. StackTrace and Data children are read, and an ErrorRecord child becomes the inner
        /// snapshot; other names are skipped. Data values read this way are strings.
        /// </summary>
        public ExceptionInfo(XElement errorRecord)
        {
            this.Data = new Dictionary<string, object>();

            if (errorRecord == null)
                throw new ArgumentNullException("errorRecord");

            ExceptionType = errorRecord.Attribute("Type").Value;

            using (var nodes = errorRecord.Elements().GetEnumerator())
            {
                nodes.MoveNext();
                Message = nodes.Current.Value;
                while (nodes.MoveNext())
                {
                    var xmlNode = nodes.Current;
                    switch (xmlNode.Name.LocalName)
                    {
                        case "StackTrace":
                            this.StackTrace = xmlNode.Value;
                            break;
                        case "Data":
                            foreach (var entry in xmlNode.Elements())
                                Data.Add(entry.Name.LocalName, entry.Value);
                            break;
                        case "ErrorRecord":
                            InnerException = new ExceptionInfo(xmlNode);
                            break;
                    }
                }
            }
        }
    }
}
