/*
 * Defines the exception types the program throws for general failures, collection errors, apply
 * and simulate steps, view content checks and SOAP faults from the server. Most derive from
 * CommonException, whose overloads either pass a message through or build it with String.Format.
 * Many SOAP-related types carry a static IsIt test, so a caller can inspect a caught exception and
 * then throw the matching typed one. These tests either compare the inner exception's message with
 * a fixed string or ask VISoapErrorHandling whether the fault has a given type name.
 * VIInaccessibleDatastoreException also reads the datastore reference and name out of the fault's
 * XML.
 */
using System;
using System.Linq;
using System.Xml;
using Evteto.Calderex.Vim;
using Cyleno.Visoap;

namespace Cyleno.ErrorHandling.Exceptions
{
	// general exceptions
	[Serializable]
	public class CommonException : Exception
	{
		public CommonException() : base() { }
		public CommonException(String message) : base(message) { }
		/// <summary>
		/// The inner exception comes first here, the reverse of Exception's own (message, inner)
		/// order; subclasses that take (message, innerEx) swap the two when passing them on.
		/// </summary>
		public CommonException(Exception innerException, String message) : base(message, innerException) { }
		/// <summary>
		/// The format overloads throw FormatException when the format string refers to more
		/// arguments than were supplied. A call with a single string binds to the message overload
		/// above, so that text is never run through String.Format.
		/// </summary>
		public CommonException(String format, params object[] args) : base(String.Format(format, args)) { }
		public CommonException(Exception innerException, String format, params object[] args) : base(String.Format(format, args), innerException) { }
	}

	/// <summary>
	/// Derives straight from System.Exception, so a catch for CommonException does not catch it;
	/// the same holds for ExportVMHAandDRSInfoException below.
	/// </summary>
	public class ExportVMSnaphotsException : System.Exception
	{
		public ExportVMSnaphotsException(string message) : base(message) {}
	}

	public class ExportVMHAandDRSInfoException : System.Exception
	{
		public ExportVMHAandDRSInfoException(string message) : base(message) { }
	}

	public class VINoComplianceResultsCollected : CommonException
		{
		public VINoComplianceResultsCollected(string message) : base(message) { }
	}

	public class VIFatalCollectException : CommonException
	{
		public VIFatalCollectException(string message) : base(message) {}
		public VIFatalCollectException(String errorMessage, Exception innerEx) : base(innerEx, errorMessage) {}
		/// <summary>
		/// The message is formatted here, and the resulting string binds to CommonException's
		/// (Exception, String) overload rather than its format overload, so braces in the formatted
		/// text are not formatted a second time. The other three-argument constructors in this file
		/// follow the same pattern.
		/// </summary>
		public VIFatalCollectException(Exception innerException, string format, params object[] args) : base(innerException, string.Format(format, args)) {}
	}

	public class VIRestrictedVersionException : CommonException
	{
		public static bool IsIt(Exception ex)
		{
			// True only when there is an inner exception whose message equals this key, ignoring
			// case; an exception with no inner exception never matches, and a null ex throws
			// NullReferenceException.
			return (ex.InnerException != null && String.Compare(ex.InnerException.Message, "fault.RestrictedVersion.summary", true) == 0);
		}

        public VIRestrictedVersionException() {}
    }

	public class VIInvalidDatastorePathException : CommonException
	{
		public static bool IsIt(Exception ex)
		{
			// The type's ToString gives its namespace-qualified name, and that string is what
			// VISoapErrorHandling is asked to match.
			return VISoapErrorHandling.IsVITypeFault(ex, typeof(InvalidDatastorePath).ToString());
		}
		public VIInvalidDatastorePathException(String message) : base(message) {}
	}

	public class VIMethodNotFoundException : CommonException
	{
		public static bool IsIt(Exception ex)
		{
			return VISoapErrorHandling.IsVITypeFault(ex, typeof(MethodNotFound).ToString());
		}
		public VIMethodNotFoundException(String message) : base(message) {}
	}

	public class VIInaccessibleDatastoreException : CommonException
	{
		/// <summary>
		/// Both fields keep these defaults when the constructor finds no matching fault XML, so
		/// readers get an empty name and an unset reference rather than null.
		/// </summary>
		public string DatastoreName = String.Empty;
		public ManagedObjectReference DatastoreMoRef = new ManagedObjectReference();

		public static bool IsIt(Exception ex)
		{
			return VISoapErrorHandling.IsVITypeFault(ex, typeof(InaccessibleDatastore).ToString());
		}

		public VIInaccessibleDatastoreException(Exception ex)
		{
			if (VISoapErrorHandling.ISSoapException(ex))
			{
				XmlDocument wpDoc = new XmlDocument();
				// LoadXml throws XmlException if the fault message is not well-formed XML, and
				// that exception escapes this constructor.
				wpDoc.LoadXml(VISoapErrorHandling.GetVISoapExceptionMessage(ex));

				// Only a document whose last top-level node is named like the
				// InaccessibleDatastore type is parsed; the detail children are taken from that
				// node's own last child.
				if (wpDoc.LastChild.LocalName == typeof(InaccessibleDatastore).ToString())
				{
					XmlNodeList xmlDatastroreNodeList = wpDoc.LastChild.LastChild.ChildNodes;

					// Children are matched by local name, so namespace prefixes don't matter, and
					// a repeated 'datastore' or 'name' child overwrites the earlier one. Example:
					// children datastore=ds-12 and name=LUN01 give DatastoreMoRef type
					// 'Datastore', Value 'ds-12', and DatastoreName 'LUN01'.
					foreach (XmlNode datastoreChildNode in xmlDatastroreNodeList)

					{
						if (datastoreChildNode.LocalName == "datastore")
						{
							DatastoreMoRef.type = "Datastore";
							DatastoreMoRef.Value = datastoreChildNode.InnerText;

						}
						if (datastoreChildNode.LocalName == "name")
						{
							DatastoreName = datastoreChildNode.InnerText;
						}
					}
				}
			}
		}
	}

	public class VIPermissionDeniedException : CommonException
	{
		public static String SOAP_EXC_STR = "Permission to perform this operation was denied.";
		public static bool IsIt(Exception ex)
		{
			// Unlike the CheckInnerMessage-based tests below, this is an exact, case-sensitive
			// equality with the whole inner message, read from SOAP_EXC_STR at each call.
			return (ex.InnerException != null && ex.InnerException.Message == SOAP_EXC_STR);
		}
		public VIPermissionDeniedException(String errorMessage) : base(errorMessage) { }
		public VIPermissionDeniedException(String errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
		public VIPermissionDeniedException(Exception innerException, string format, params object[] args) : base(innerException, string.Format(format, args)) { }
	}

	public class VINonExistentObjectException : CommonException
	{
		public static String SOAP_EXC_STR1 = "The request refers to an object that no longer exists or has never existed.";
		public static String SOAP_EXC_STR2 = "The object has already been deleted or has not been completely created";
		public static bool IsIt(Exception ex)
		{
			// Matches when CheckInnerMessage accepts either known text; the second is tried only
			// when the first does not match.
			return (VISoapErrorHandling.CheckInnerMessage(ex, SOAP_EXC_STR1) || VISoapErrorHandling.CheckInnerMessage(ex, SOAP_EXC_STR2));
		}
		public VINonExistentObjectException(String errorMessage) : base(errorMessage) { }
		public VINonExistentObjectException(String errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
		public VINonExistentObjectException(Exception innerException, string format, params object[] args) : base(innerException, string.Format(format, args)) { }
	}

	public class VISpecifiedInvalidParameterException : CommonException
	{
		public static String SOAP_EXC_STR = "A specified parameter was not correct.";
		public static bool IsIt( Exception ex )
		{
			return (VISoapErrorHandling.CheckInnerMessage(ex, SOAP_EXC_STR));
		}
		public VISpecifiedInvalidParameterException(String errorMessage) : base(errorMessage) { }
		public VISpecifiedInvalidParameterException(String errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
		public VISpecifiedInvalidParameterException( Exception innerException, string format, params object[] args ) : base( innerException, string.Format(format, args) ) {}
	}

	public class VIOperationHasTimedOutException : CommonException
	{
		public static String SOAP_EXC_STR = "The operation has timed out";
		public static bool IsIt( Exception ex )
		{
			return (VISoapErrorHandling.CheckInnerMessage(ex, SOAP_EXC_STR));
		}
		public VIOperationHasTimedOutException(String errorMessage) : base(errorMessage) { }
		public VIOperationHasTimedOutException(String errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
		public VIOperationHasTimedOutException( Exception innerException, string format, params object[] args ) : base( innerException, string.Format(format, args) ) {}
	}

	public class VIUnableToCommunicateWithDisconnectedHostException : CommonException
	{
		public static String SOAP_EXC_STR = "Unable to communicate with the remote host, since it is disconnected.";
		public static bool IsIt(Exception ex)
		{
			return (VISoapErrorHandling.CheckInnerMessage(ex, SOAP_EXC_STR));
		}
		public VIUnableToCommunicateWithDisconnectedHostException(String errorMessage) : base(errorMessage) { }
		public VIUnableToCommunicateWithDisconnectedHostException(String errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
		public VIUnableToCommunicateWithDisconnectedHostException(Exception innerException, string format, params object[] args) : base(innerException, string.Format(format, args)) { }
	}

	public class VIUnexpectedOrUnknownTypeException : CommonException
	{
		public static String SOAP_EXC_STR = "The request refers to an unexpected or unknown type.";
		public static bool IsIt( Exception ex )
		{
			return (VISoapErrorHandling.CheckInnerMessage(ex, SOAP_EXC_STR));
		}
		public VIUnexpectedOrUnknownTypeException(String errorMessage) : base(errorMessage) { }
		public VIUnexpectedOrUnknownTypeException(String errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
		public VIUnexpectedOrUnknownTypeException( Exception innerException, string format, params object[] args ) : base( innerException, string.Format(format, args) ) {}
		}

	public class VINoHostException : CommonException
	{
		/// <summary>
		/// This key is a fault identifier rather than a sentence, but it goes through the same
		/// inner-message check as the sentences above.
		/// </summary>
		public static String SOAP_EXC_STR = "vim.fault.NoHost";
		public static bool IsIt(Exception ex)
		{
			return (VISoapErrorHandling.CheckInnerMessage(ex, SOAP_EXC_STR));
		}
		public VINoHostException(String errorMessage) : base(errorMessage) { }
		public VINoHostException(String errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
		public VINoHostException(Exception innerException, string format, params object[] args) : base(innerException, string.Format(format, args)) { }
	}

	public class VIInvalidCollectorVersionException : CommonException
	{
		public static String SOAP_EXC_STR = "Invalid collector version";
		public VIInvalidCollectorVersionException(String errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
		public static bool IsIt(Exception ex)
		{
			// Matches on the InvalidCollectorVersion fault type through VISoapErrorHandling rather
			// than on message text.
			return VISoapErrorHandling.IsVITypeFault(ex, typeof(InvalidCollectorVersion).ToString());
		}
	}

	// apply objects from Changes exceptions
	public class ApplyCantCreateTransactionException : CommonException
	{
		/// <summary>
		/// Each of the apply and simulate exceptions offers a plain-message constructor and one
		/// that keeps the causing exception as InnerException.
		/// </summary>
		public ApplyCantCreateTransactionException(string errorMessage) : base(errorMessage) { }
		public ApplyCantCreateTransactionException(string errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
	}

	public class SimulateApplyCantApplyException : CommonException
	{
		public SimulateApplyCantApplyException(string errorMessage) : base(errorMessage) { }
		public SimulateApplyCantApplyException(string errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
	}

	public class SimulateApplyErrorException : CommonException
	{
		public SimulateApplyErrorException(string errorMessage) : base(errorMessage) { }
		public SimulateApplyErrorException(string errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
	}

	// view content validating exceptions
	public class VIContentValidatingWrongContentException : CommonException
	{
		public VIContentValidatingWrongContentException(string errorMessage) : base(errorMessage) { }
		public VIContentValidatingWrongContentException(string errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
	}
	public class VIContentValidatingPermissionDeniedException : CommonException
	{
		public VIContentValidatingPermissionDeniedException(string errorMessage) : base(errorMessage) { }
		public VIContentValidatingPermissionDeniedException(string errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
	}

	public class VIConnectException : CommonException
	{
		public static String SOAP_EXC_STR = "Unable to connect to remote host";

		public VIConnectException(String errorMessage) : base(errorMessage) { }
		public VIConnectException(String errorMessage, Exception innerEx) : base(innerEx, errorMessage) { }
		public VIConnectException(Exception innerException, string format, params object[] args) : base(innerException, string.Format(format, args)) { }
	}
}
