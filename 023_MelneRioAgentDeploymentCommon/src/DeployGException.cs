/*
 * Carries deployment errors as exceptions with an integer code, a details dictionary and a
 * serializable cause chain, and moves them, as well as successful results, across a text boundary
 * as XML. DeployGResult holds either a result dictionary or a DeployGException. AsXml writes a
 * GResult element containing either a Content child or an error record built by ExceptionXElement,
 * and the string constructor parses that back, handing error records to
 * DeployGException.GetFromXml. The readers take the first child of a record as its message by
 * position, not by name. A rebuilt error is always a plain DeployGException, since the Type
 * attribute is not read.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Security.Permissions;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Globalization;

namespace MelneRio.Agent.Deployment.Common
{
    [Serializable]
    public class DeployGException : Exception
    {
        public readonly int ErrorCode;
        public ExceptionInfo Cause { get; protected set; }
        public readonly ErrorDetails Details;

        /// <summary>
        /// Rebuilds an exception from a record written by ExceptionXElement. The first child
        /// becomes the message whatever its name. After that, Custom supplies the code and details,
        /// Data adds entries, and a nested ExceptionInfo becomes the cause, with the last one
        /// winning. StackTrace and unknown names are skipped, and all detail values come back as
        /// strings.
        /// </summary>
        internal static DeployGException GetFromXml(XElement errorRecord)
        {
            if (errorRecord == null) throw new ArgumentNullException(nameof(errorRecord));

            int errorCode = 0;
            string message = null;
            ExceptionInfo cause = null;
            Dictionary<string, object> data = new Dictionary<string, object>();

            using (var nodes = errorRecord.Elements().GetEnumerator())
            {
                nodes.MoveNext();
                message = nodes.Current.Value;
                while (nodes.MoveNext())
                {
                    var xmlNode = nodes.Current;
                    switch (xmlNode.Name.LocalName)
                    {
                        case "Custom":
                            // int.Parse throws on a missing or non-numeric ErrorCode. Details and
                            // Data entries share one dictionary, so a key present in both makes
                            // Add throw.
                            errorCode = int.Parse(xmlNode.Element("ErrorCode").Value);
                            foreach (var entry in xmlNode.Element("Details").Elements())
                                data.Add(entry.Name.LocalName, entry.Value);
                            break;
                        case "StackTrace":
                            break;
                        case "Data":
                            foreach (var entry in xmlNode.Elements())
                                data.Add(entry.Name.LocalName, entry.Value);
                            break;
                        case "ExceptionInfo":
                            cause = new ExceptionInfo(xmlNode);
                            break;
                    }
                }
            }
            return new DeployGException(errorCode, message, new ErrorDetails(data))
            {
                Cause = cause
            };
        }

        /// <summary>
        /// Without a message the base Message is the empty string, so GetFormattedMessage begins
        /// with nothing before the cause lines.
        /// </summary>
        public DeployGException(int errorCode)
            : this(errorCode, string.Empty, new ErrorDetails(), null)
        { }

        public DeployGException(int errorCode, string message)
            : this(errorCode, message, new ErrorDetails(), null)
        { }

        public DeployGException(int errorCode, ErrorDetails details)
            : this(errorCode, string.Empty, details, null)
        { }

        public DeployGException(int errorCode, string message, Dictionary<string, object> details)
            : this(errorCode, message, new ErrorDetails(details), null)
        { }
        
        public DeployGException(int errorCode, Dictionary<string, object> details)
            : this(errorCode, string.Empty, new ErrorDetails(details), null)
        { }

        public DeployGException(int errorCode, string message, Exception innerException)
            : this(errorCode, message, new ErrorDetails(), innerException)
        { }

        public DeployGException(int errorCode, string message, ErrorDetails details)
            : this(errorCode, message, details, null)
        { }

        /// <summary>
        /// Every other constructor ends here. The inner exception is not passed to the base class,
        /// so InnerException stays null; it survives only as the ExceptionInfo snapshot in Cause,
        /// which formatting, serialization and XML output read.
        /// </summary>
        public DeployGException(int errorCode, string message, ErrorDetails details, Exception innerException)
            : base(message, null)
        {
            ErrorCode = errorCode;
            Details = details;
            if (innerException != null)
                Cause = new ExceptionInfo(innerException);
        }

        public string GetFormattedMessage()
        {
            return FormatErrorMessage(this.Message, this.Cause);
        }

        /// <summary>
        /// Produces the formatted message with its cause chain, then one tab-indented key=value
        /// line per detail, then the base exception text after "Original:". The null check covers
        /// instances restored by the serialization constructor, where the cast can yield null.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine(GetFormattedMessage());
            if (this.Details != null && this.Details.Data.Count > 0)
            {
                builder.AppendLine("Details:");
                foreach (var item in this.Details.Data)
                {
                    builder.Append('\t').Append(item.Key).Append('=').AppendLine(item.Value.ToStringSafe());
                }
            }
            builder.AppendLine("Original:")
                .AppendLine(base.ToString());
            return builder.ToString();
        }

        /// <summary>
        /// Adds one line per level of the cause chain. For example, message "Install failed" with
        /// cause "Access denied", whose inner is "File locked", gives "Install failed", " -&gt;
        /// Access denied" and " -&gt; File locked" on three lines.
        /// </summary>
        private static string FormatErrorMessage(string message, ExceptionInfo cause)
        {
            var builder = new StringBuilder(message);
            for (var error = cause; error != null; error = error.InnerException)
            {
                builder.AppendLine().Append(" -> ").Append(error.Message);
            }

            return builder.ToString();
        }

        /// <summary>
        /// The value names read here must match those written by GetObjectData; GetValue throws if
        /// a name is absent.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand,SerializationFormatter = true)]
        protected DeployGException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ErrorCode = info.GetInt32("ErrorCode");
            Details = info.GetValue("Details", typeof(ErrorDetails)) as ErrorDetails;
            Cause = info.GetValue("Cause", typeof(ExceptionInfo)) as ExceptionInfo;
        }

        [SecurityPermission(SecurityAction.Demand,SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException(nameof(info));

            info.AddValue("ErrorCode", this.ErrorCode);
            info.AddValue("Details", this.Details);
            info.AddValue("Cause", this.Cause);
            base.GetObjectData(info, context);
        }
    }

    [Serializable]
    public sealed class ErrorDetails
    {
        public IDictionary<string, object> Data { get; private set; }

        public ErrorDetails(IDictionary<string, object> data)
        {
            // A null dictionary is replaced by an empty one, so Data is non-null after either
            // constructor.
            this.Data = data ?? new Dictionary<string, object>();
        }

        public ErrorDetails()
        {
            this.Data = new Dictionary<string, object>();
        }
    }

    /// <summary>
    /// Each constructor sets either a result or an error, never both. default(DeployGResult) has
    /// neither, so ThrowIfError does nothing, TryGetValue returns false and AsXml writes an empty
    /// Content element.
    /// </summary>
    public struct DeployGResult
    {
        private readonly DeployGException _error;
        private readonly Dictionary<string, object> _result;

        public DeployGResult(string resultXml)
        {
            if (String.IsNullOrWhiteSpace(resultXml))
                throw new ArgumentNullException("resultXml");

            ParseResultXml(resultXml, out _result, out _error);
        }

        public DeployGResult(Dictionary<string, object> result)
        {
            _error = null;
            _result = result;
        }

        public DeployGResult(DeployGException error)
        {
            _error = error;
            _result = null;
        }

        public DeployGException Error { get { return _error; } }

        public void ThrowIfError()
        {
            if (_error != null)
                throw _error;
        }

        /// <summary>
        /// Succeeds only when the key exists and the stored object is a T. No conversion is tried,
        /// so an Int32 read as long returns false and value stays default.
        /// </summary>
        public bool TryGetValue<T>(string key, out T value)
        {
            value = default(T);
            object rawValue;
            if (_result != null && _result.TryGetValue(key, out rawValue) && rawValue is T)
            {
                value = (T)rawValue;
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Each non-null entry becomes an element named after its runtime type, with the key as an
        /// attribute: key "port" with value 8080 gives &lt;System.Int32
        /// Key="port"&gt;8080&lt;/System.Int32&gt;. A null value becomes a bare NULL element
        /// without its key, so that entry is absent after parsing.
        /// </summary>
        public string AsXml()
        {
            XElement root = new XElement("GResult");
            if (_error != null)
            {
                root.Add(new ExceptionXElement(_error, true));
            }
            else
            {
                XElement contentElem = new XElement("Content");
                if (_result != null)
                {
                    foreach (var keyValues in _result)
                    {
                        if (!ToXml(keyValues.Key, keyValues.Value, contentElem))
                            contentElem.Add(new XElement("NULL"));
                    }
                }
                root.Add(contentElem);
            }
            return root.ToString(SaveOptions.DisableFormatting);
        }
        
        private static bool ToXml(string key, object obj, XElement root)
        {
            if (obj != null)
            {
                root.Add(new XElement(obj.GetType().FullName, new XAttribute("Key", key), obj));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the root's first child is examined: Content yields the dictionary, anything else is
        /// parsed as an error record, and an empty root leaves both outputs null. Values are
        /// converted with Convert.ChangeType to the type named by the element, using the invariant
        /// culture, so a value round-trips only if Type.GetType resolves that name and the
        /// conversion supports it.
        /// </summary>
        private static void ParseResultXml(string resultXml, out Dictionary<string, object> result, out DeployGException error)
        {
            result = null;
            error = null;
            var resultElements = XElement.Parse(resultXml).Elements().ToList();
            if (resultElements.Count > 0)
            {
                if (resultElements[0].Name.LocalName == "Content")
                {
                    result = new Dictionary<string, object>();
                    resultElements = resultElements[0].Elements().ToList();
                    for (int i = 0; i < resultElements.Count; i++)
                    {
                        string resultType = resultElements[i].Name.LocalName;
                        if (resultType == "NULL")
                            continue;
                        string resultKey = resultElements[i].Attribute("Key").Value;
                        result.Add(resultKey, Convert.ChangeType(resultElements[i].Value, Type.GetType(resultType), CultureInfo.InvariantCulture));
                    }
                }
                else
                {
                    error = DeployGException.GetFromXml(resultElements[0]);
                }
            }
        }
    }

    /// <summary>
    /// Each constructor builds the finished element inside an immediately invoked lambda and hands
    /// it to the XElement copy constructor, because any work before a base call must fit in one
    /// argument expression. For the same reason, the null check sits inside the lambda.
    /// </summary>
    public sealed class ExceptionXElement : XElement
    {
        public ExceptionXElement(Exception exception) : this(exception, false)
        { }
        
        public ExceptionXElement(Exception exception, bool includeStackTrace)
            : base(new Func<XElement>(() =>
        {
            if (exception == null) throw new ArgumentNullException(nameof(exception));

            // Children are added in a fixed order: Message, Custom (followed by a cause record for
            // a DeployGException), StackTrace, Data, then the inner exception. The readers depend
            // on Message coming first.
            var root = new XElement("ExceptionInfo", new XAttribute("Type", exception.GetType().FullName));

            if (exception.Message != null)
                root.Add(new XElement("Message", exception.Message));

            var data = exception.Data;

            Handle(root, exception as Win32Exception);
            Handle(root, exception as DeployGException);

            if (includeStackTrace && exception.StackTrace != null)
                root.Add(new XElement("StackTrace", exception.StackTrace));

            if (data.Count > 0)
            {
                var dataRoot = new XElement("Data");
                root.Add(dataRoot);
                foreach (DictionaryEntry entry in data)
                {
                    // Data keys become element names, so a key that is not a valid XML name makes
                    // XElement throw; null values are written as the text "null".
                    dataRoot.Add(new XElement(entry.Key.ToString(), entry.Value?.ToString() ?? "null"));
                }
            }

            if (exception.InnerException != null)
                root.Add(new ExceptionXElement(exception.InnerException, includeStackTrace));
            return root;
        })())
        { }
        
        /// <summary>
        /// Writes a stored snapshot the same way, minus the Custom element, and includes the stack
        /// trace whenever one was captured.
        /// </summary>
        public ExceptionXElement(ExceptionInfo exception) : base(new Func<XElement>(() =>
        {
            if (exception == null) throw new ArgumentNullException(nameof(exception));

            var root = new XElement("ExceptionInfo", new XAttribute("Type", exception.ExceptionType));

            if (exception.Message != null)
                root.Add(new XElement("Message", exception.Message));

            var data = exception.Data;

            if (exception.StackTrace != null)
                root.Add(new XElement("StackTrace", exception.StackTrace));

            if (data.Count > 0)
            {
                var dataRoot = new XElement("Data");
                root.Add(dataRoot);
                foreach (var entry in data)
                {
                    dataRoot.Add(new XElement(entry.Key.ToString(), entry.Value?.ToString() ?? "null"));
                }
            }

            if (exception.InnerException != null)
                root.Add(new ExceptionXElement(exception.InnerException));
            return root;
        })())
        { }

        private static void Handle(XElement root, Win32Exception error)
        {
            if (error != null)
            {
                root.Add(new XElement("Custom",
                    new XElement("NativeErrorCode", error.NativeErrorCode),
                    new XElement("ErrorCode", error.ErrorCode)));
            }
        }

        /// <summary>
        /// Writes the code and each detail as Custom/Details children, which GetFromXml reads back
        /// as strings, and then appends the Cause record. A DeployGException passes no inner
        /// exception to its base, so this is the only way its cause chain reaches the XML.
        /// </summary>
        private static void Handle(XElement root, DeployGException error)
        {
            if (error != null)
            {
                var customTag = new XElement("Custom");
                var detailsTag = new XElement("Details");
                customTag.Add(new XElement("ErrorCode", error.ErrorCode), detailsTag);
                var data = error.Details.Data;
                if (data != null && data.Count > 0)
                {
                    foreach (KeyValuePair<string, object> entry in data)
                    {
                        detailsTag.Add(new XElement(entry.Key.ToString(), entry.Value == null ? "null" : entry.Value.ToString()));
                    }
                }
                root.Add(customTag);

                if (error.Cause != null)
                    root.Add(new ExceptionXElement(error.Cause));
            }
        }
    }
}
