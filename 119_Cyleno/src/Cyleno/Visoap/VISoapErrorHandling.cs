/*
 * Static helpers that classify exceptions, extract their messages, log selected exception types
 * and validate property-collector results. A SOAP exception here means a System.Net.WebException
 * anywhere in the InnerException chain. IsVITypeFault parses the message text as XML to match a
 * fault name. ValidateVIContents checks an ObjectContent array and throws a typed exception on the
 * first problem it finds.
 */
using System;
using System.Reflection;
using System.Xml;

using Cyleno.ErrorHandling;
using Cyleno.ErrorHandling.Exceptions;

using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
   public static class VISoapErrorHandling
   {
      /// <summary>
      /// Requires a WebException somewhere in the chain, but compares msg only against the direct
      /// inner exception's message prefix.
      /// </summary>
      public static bool CheckInnerMessage(Exception ex, string msg)
      {
         return ISSoapException(ex) && ex.InnerException != null && ex.InnerException.Message.StartsWith(msg);
      }

      public static bool IsVITypeFault(Exception ex, string fault)
      {
         if (ISSoapException(ex))
         {
            var xmlDocument = new XmlDocument();
            var exceptionMessage = GetVISoapExceptionMessage(ex);

            if (!string.IsNullOrEmpty(exceptionMessage))
            {
               try
               {
                  xmlDocument.LoadXml(exceptionMessage);
                  // Stripping the namespace prefix lets a full type name such as
                  // "Evteto.Calderex.Vim.NoPermission" match the document's last top-level node.
                  // Because Contains is used, a partial name also matches.
                  if(xmlDocument.LastChild.LocalName.Contains(fault.Replace("Evteto.Calderex.Vim.", string.Empty)))
                  {
                     return true;
                  }
               }
               catch (Exception) {}
            }
         }
         return false;
      }

      /// <summary>
      /// Recurses down InnerException until it finds a WebException or reaches the end of the
      /// chain.
      /// </summary>
      public static bool ISSoapException(Exception e)
      {
         if (e != null)
         {
            if (e is System.Net.WebException)
            {
               return true;
            }
            if (e.InnerException != null)
            {
               return ISSoapException(e.InnerException);
            }
         }
         return false;
      }

      public static string GetErrorMessageAndWriteLog(string context, Exception ex)
      {
         string exceptionText = string.Empty;
         // Only when ex itself is a WebException does it take the SOAP message path and log twice,
         // once with context and text and once with the exception. Otherwise it returns ex.Message
         // and logs only the listed types.
         if (ex is System.Net.WebException)
         {
            exceptionText = GetVISoapExceptionMessage(ex);
            Utilities.BaseLog.WriteLog(context, exceptionText);
            Utilities.BaseLog.WriteLog(ex);
         }
         else
         {
            exceptionText = ex.Message;
            if (ex is VIContentValidatingWrongContentException || 
               ex is VIContentValidatingPermissionDeniedException || 
               ex is VIConnectException || 
               ex is ApplyCantCreateTransactionException ||
               ex is SimulateApplyErrorException ||
               ex is SimulateApplyCantApplyException)
            {
               Utilities.BaseLog.WriteLog(ex);
            }
         }

         return exceptionText;
      }

      /// <summary>
      /// Checks the whole chain, unlike GetErrorMessageAndWriteLog, which checks only the outer
      /// exception.
      /// </summary>
      public static string GetExceptionMessage(Exception e)
      {
         if (ISSoapException(e))
         {
            return GetVISoapExceptionMessage(e);
         }
         return e.Message;
      }

      public static string GetVISoapExceptionMessage(Exception e)
      {
         string _message = string.Empty;
         // For blank, "vim.fault"-prefixed or permission-denied messages it falls back to the
         // inner exception's message when the outer one is blank. TargetInvocationException is
         // unwrapped recursively, and every other exception keeps its own message.
         if (e.Message == null ||
             e.Message.Trim() == string.Empty ||
             e.Message.StartsWith("vim.fault") ||
             e.Message == VIPermissionDeniedException.SOAP_EXC_STR)
         {
            _message = VISoapErrorHandling.GetSoapExceptionMessage(e);
            if (_message == null || _message.Trim() == string.Empty)
            {
               if (e.InnerException != null)
               {
                  _message = VISoapErrorHandling.GetSoapExceptionMessage(e.InnerException);
               }
            }
            if (_message == null)
            {
               _message = string.Empty;
            }
         }
         else if (e is TargetInvocationException &&
                  e.InnerException != null)
         {
            _message = VISoapErrorHandling.GetVISoapExceptionMessage(e.InnerException);
         }
         else
         {
            _message = e.Message;
         }
         return _message;
      }

      /// <summary>
      /// Returns the exception's Message unchanged.
      /// </summary>
      public static string GetSoapExceptionMessage(Exception e)
      {
         return e.Message;
      }

      public static string getMessageWithPath(string errorMessage, MissingProperty mp)
      {
         if (mp == null || string.IsNullOrEmpty(mp.path))
         {
            return errorMessage;
         }
         // For example, "Null property set returned" with path "name" gives "Null property set
         // returned (path: name)".
         return string.Format("{0} (path: {1})", errorMessage, mp.path);
      }

      /// <summary>
      /// Inspects each content in order and throws on the first problem, so one bad entry rejects
      /// the whole array.
      /// </summary>
      public static void ValidateVIContents(ObjectContent[] contents)
      {
         string s = null;
         if (contents != null && contents.Length > 0)
         {
            //for each content object
            foreach (ObjectContent oc in contents)
            {
               //Check whether content has "missing set"
               if (oc.missingSet != null && oc.missingSet.Length > 0)
               {
                  // Only the first missing property of a content decides which exception is
                  // thrown.
                  MissingProperty mp = oc.missingSet[0];
                  if (mp.fault != null && mp.fault.fault != null)
                  {
                     MethodFault methodFault = mp.fault.fault;
                     if (methodFault is NoPermission)
                     {
                        s = "No permission to perform operation";
                        NoPermission np = (NoPermission)methodFault;
                        // Privilege and object are appended only when both are present.
                        if (np.privilegeId != null && np.@object != null)
                           s += ": " + np.privilegeId + " on " + np.@object.Value;
                        throw new VIContentValidatingPermissionDeniedException(getMessageWithPath(s,mp));
                     }
                     else
                     {
                        s = "Can't get properties: " + methodFault.GetType().ToString();
                        throw new VIContentValidatingWrongContentException(getMessageWithPath(s,mp));
                     }
                  }
                  else
                  {
                     s = "Can't get properties (unknown fault)";
                     throw new VIContentValidatingWrongContentException(getMessageWithPath(s,mp));
                  }
               }
               else if (oc.propSet != null)
               {
                  // Rejects the content if any property entry is null or has no name.
                  foreach (DynamicProperty dp in oc.propSet)
                  {
                     if (dp == null || dp.name == null)
                     {
                        s = "Null property of " + oc.obj.type + oc.obj.Value;
                        throw new VIContentValidatingWrongContentException(s);
                     }
                  }
               }
               else
               {
                  s = "Null property set returned";
                  throw new VIContentValidatingWrongContentException(s);
               }
            }
         }
         else
         {
            // Reached only when contents is null or empty, so this condition holds and an empty
            // array throws just like null.
            if (contents == null || contents.Length == 0 || contents[0].propSet == null)
            {
               s = "Can't get properties: null contents returned";
               throw new VIContentValidatingWrongContentException(s);
            }
         }
      }
   }
}
