/*
 * Gathers the TagsException instances raised by one failing operation into a single error record.
 * The message comes from the first exception and its whole inner-exception chain, and the script
 * comes from that exception too. Exceptions that carry an object reference are grouped per
 * reference into BV_FailedObject. Those without one go to a separate list. GetLogStr renders
 * everything as bracketed log text. GetXml renders only the grouped objects as an Error element,
 * with one FailedObject child per object. Any error while rendering one object or exception is
 * logged and that piece is left out, so the rest still appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace Cyleno.Retriever.TaskThreads.AggregatePropertiesThread
{
    // this class is developed to keep all information about errors happened during
    // tasks, aggregates and properties execution
    public class BV_Error
    {
        public string Message { get; private set; }
        public string ScriptExample { get; private set; }
        private Dictionary<string, BV_FailedObject> m_FailedObjects = new Dictionary<string, BV_FailedObject>();
        private List<Cyleno.Visoap.TagsException> m_CustomException = new List<Cyleno.Visoap.TagsException>();

        /// <summary>
        /// Message stacks the messages of exc and each inner exception, outer first, one per line.
        /// For example, outer "Tag failed" with inner "Timeout" gives "Tag failed\nTimeout\n". The
        /// exception is then filed like any later one.
        /// </summary>
        public BV_Error( Visoap.TagsException exc )
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for ( Exception ex = exc; ex != null; ex = ex.InnerException )
            {
                sb.AppendLine( ex.Message );
            }
            Message = sb.ToString();
            ScriptExample = exc.Script;
            AddException( exc );
        }

        /// <summary>
        /// Keys are S_MoRef strings compared with the dictionary's default ordinal comparison, and
        /// the setter swaps in a whole new map.
        /// </summary>
        public Dictionary<string, BV_FailedObject> FailedObjects
        {
            get
            {
                return m_FailedObjects;
            }
            set
            {
                m_FailedObjects = value;
            }
        }

        /// <summary>
        /// A null or empty S_MoRef sends the exception to the custom list. The first exception for
        /// a reference creates its BV_FailedObject, which stores that exception itself. Later ones
        /// for the same reference are appended to its Exceptions list.
        /// </summary>
        public void AddException( Visoap.TagsException exc )
        {
            if ( exc == null )
            {
                throw new ArgumentNullException( "BV_Error.AddException (exc)" );
            }

            if ( string.IsNullOrEmpty( exc.S_MoRef ) )
            {
                m_CustomException.Add( exc );
                return;
            }

            BV_FailedObject failedObject;
            if ( !m_FailedObjects.TryGetValue( exc.S_MoRef, out failedObject ) )
            {
                failedObject = new BV_FailedObject( exc );
                m_FailedObjects.Add( exc.S_MoRef, failedObject );
            }
            else
            {
                failedObject.Exceptions.Add( exc );
            }
        }

        /// <summary>
        /// The Objects section lists each failed object's log string, each followed by a comma. The
        /// section for exceptions without a reference is appended after the closing "]}" only when
        /// there are any, giving each one's tag name and the log text of each of its Errors.
        /// </summary>
        public string GetLogStr()
        {
            var sb = new System.Text.StringBuilder( "{" );
            sb.AppendLine( "\"Message\": '" + Message + "'," );
            sb.AppendLine( "\"ScriptExample\": {\"\n" + ScriptExample + "\"}," );
            sb.Append( "Objects: [" );
            foreach ( var item in m_FailedObjects.Values )
            {
                sb.Append( item.GetLogString() );
                sb.AppendLine( "," );
            }
            sb.Append( "]}" );

            if ( m_CustomException.Count > 0 )
            {
                sb.AppendLine( "[" );
                foreach ( var item in m_CustomException )
                {
                    sb.AppendFormat( "\"Tag\": \"{0}\"" , item.S_Category_Tag_Name);
                    sb.AppendLine( "," );
                    sb.AppendLine( "Errors: [" );
                    foreach ( var err in item.Errors )
                    {
                        sb.AppendLine( "\"" + err.GetLogStr() + "\"," );
                    }
                }
                sb.AppendLine( "]}" );
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each failed object builds its XML in its own XmlDocument. ImportNode with deep copying
        /// is needed to bring that element into this document before it can be appended. An object
        /// whose rendering throws is logged and omitted. Exceptions without a reference never
        /// appear in this XML.
        /// </summary>
        public XmlDocument GetXml( bool addExceptionInfo )
        {
            var doc = new XmlDocument();
            var elem1 = doc.CreateElement( "Error" );
            elem1.SetAttribute( "Message" , Message );

            foreach ( var item in m_FailedObjects.Values )
            {
                try
                {
                    var newDoc = item.GetXml( addExceptionInfo );
                    XmlNode node = doc.ImportNode( newDoc.DocumentElement , deep: true );
                    elem1.AppendChild( node );
                }
                catch ( Exception exc )
                {
                    Utilities.BaseLog.WriteError( exc );
                }
            }

            doc.AppendChild( elem1 );
            return doc;
        }
    }

    // fails are grouped by evteto object reference (MoRef)
    [System.Runtime.Serialization.DataContract]
    public class BV_FailedObject
    {
        /// <summary>
        /// The DataMember attributes on S_MoRef and the private list make both part of
        /// data-contract serialization.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string S_MoRef { get; private set; }
        [System.Runtime.Serialization.DataMember]
        private List<Cyleno.Visoap.TagsException> m_Exceptions = new List<Cyleno.Visoap.TagsException>();

        /// <summary>
        /// S_MoRef is read from exc, so exc must be non-null. AddException checks this before
        /// calling here.
        /// </summary>
        public BV_FailedObject( Visoap.TagsException exc )
        {
            S_MoRef = exc.S_MoRef;
            m_Exceptions.Add( exc );
        }

        /// <summary>
        /// Returns the live list, which is how AddException appends further exceptions for the same
        /// reference.
        /// </summary>
        public List<Cyleno.Visoap.TagsException> Exceptions
        {
            get
            {
                return m_Exceptions;
            }
        }

        /// <summary>
        /// Lists only the category or tag name of each exception, quoted and followed by a comma,
        /// under the object's reference.
        /// </summary>
        public string GetLogString()
        {
            var sb = new System.Text.StringBuilder( "{" );
            sb.AppendLine( "\"MoRef\": \"" + S_MoRef + "\"," );
            sb.Append( "Tags: [" );
            foreach ( var exceptionItem in m_Exceptions )
            {
                sb.AppendFormat( "\"{0}\"" , exceptionItem.S_Category_Tag_Name );
                sb.AppendLine( "," );
            }
            sb.Append( "]}" );
            return sb.ToString();
        }

        /// <summary>
        /// Emits one ExceptionData element per exception, carrying CategoryTagName and TagRef
        /// attributes, under a FailedObject element tagged with the reference.
        /// </summary>
        public XmlDocument GetXml( bool addExceptionInfo )
        {
            var doc = new XmlDocument();
            var fObjElement = doc.CreateElement( "FailedObject" );
            fObjElement.SetAttribute( "MoRef" , S_MoRef );
            foreach ( var taggingException in m_Exceptions )
            {
                try
                {
                    var exceptionDataElement = doc.CreateElement( "ExceptionData" );
                    exceptionDataElement.SetAttribute( "CategoryTagName" , taggingException.S_Category_Tag_Name );
                    exceptionDataElement.SetAttribute( "TagRef" , taggingException.S_TagRef );

                    // The script is included as CDATA when either TagsCollectingMethod or
                    // TagsCollectingMethod65 is set to PowerCLI.
                    if ( Utilities.ReporterRegistrySettings.TagsCollectingMethod == Utilities.ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.PowerCLI
                        || Utilities.ReporterRegistrySettings.TagsCollectingMethod65 == Utilities.ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.PowerCLI )
                    {
                        var scriptElement = doc.CreateElement( "Script" );
                        var cdata = doc.CreateCDataSection( taggingException.Script );
                        scriptElement.AppendChild( cdata );
                        exceptionDataElement.AppendChild( scriptElement );
                    }


                    // The exception's full ToString text goes in as CDATA directly inside
                    // ExceptionData.
                    if ( addExceptionInfo )
                    {
                        var cdata = doc.CreateCDataSection( taggingException.ToString() );
                        exceptionDataElement.AppendChild( cdata );
                    }


                    fObjElement.AppendChild( exceptionDataElement );
                }
                catch ( Exception exc )
                {
                    // Only the element for the failing exception is lost, and the loop goes on
                    // with the remaining exceptions.
                    Utilities.BaseLog.WriteError( exc );
                }
            }
            doc.AppendChild( fObjElement );
            return doc;
        }
    }
}
