using System;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Security;

namespace MelneRio.DataLoader.PowerShell
{
   /// <summary>
   /// Encapsulates PowerShell session management and query invoking.
   /// </summary>
   public abstract class PSHelper : IDisposable
   {
      #region class data members
      protected PSInvoker m_Invoker = null;
      int m_Port = 0;
      #endregion

      protected System.Version m_MyVersion;

      /// <summary>
      /// Opens a PowerShell session.
      /// </summary>
      /// <param name="i_Servername">Server name or IP address.
      ///    Can be followed by colon and port number, so NetBIOS name and IP address accepted as well.</param>
      /// <param name="i_Creds"></param>
      public PSHelper(string i_Servername, NetworkCredential i_Creds, AuthenticationMechanism i_AuthMode, int i_TimeoutMs, PSInvoker.InitFunc i_Init, System.Version i_MyVersion)
      {
         try
         {
            m_MyVersion = i_MyVersion;

            var cred = ConvertCredential(i_Creds);
            // The invoker is created before the server name is parsed, so a bad port string still
            // disposes the open session in the catch.
            m_Invoker = new PSInvoker(i_Servername, cred, i_AuthMode, i_TimeoutMs, i_Init);

            // With an empty server name the session is local, and ServerName and Creds stay null.
            if (!string.IsNullOrEmpty(i_Servername))
            {
               this.ServerName = getHostNameImpl(i_Servername, out m_Port);
               this.Creds = i_Creds;
            }
         }
         catch
         {
            if (m_Invoker != null)
                m_Invoker.Dispose();
            throw;
         }
      }

      /// <summary>
      /// Gets the host name without port. For example, get "google" from "google:443" or "google".
      /// Optionally gets the port number.
      /// </summary>
      /// <param name="o_Port">Port number or 0, if not specified.</param>
      /// <returns></returns>
      private static string getHostNameImpl(string i_FullName, out int o_Port)
      {
         var aRet = i_FullName;
         o_Port = 0;
         // Splits at the first colon, so "host:5986" gives host "host" and port 5986; a port that
         // is not a number throws FormatException.
         var ind = i_FullName.IndexOf(':');
         if (ind != -1)
         {
            aRet = i_FullName.Substring(0, ind);
            o_Port = Int32.Parse(i_FullName.Substring(ind + 1));
         }
         return aRet;
      }

      internal NetworkCredential Creds { get; }
      
      /// <summary>
      /// Closes the PowerShell session.
      /// </summary>
      public virtual void Dispose()
      {
         // Safe to call twice; the field is cleared after the first dispose.
         if (m_Invoker != null)
         {
            m_Invoker.Dispose();
            m_Invoker = null;
         }
      }

      /// <summary>
      /// Converts System.Net.NetworkCredential to System.Management.Automation.PSCredential.
      /// </summary>
      public static PSCredential ConvertCredential(NetworkCredential i_Creds)
      {
         var secStr1 = new SecureString();
         // A null credential or password throws here; characters are copied one at a time because
         // PSCredential needs a SecureString.
         foreach (var x in i_Creds.Password.ToCharArray())
            secStr1.AppendChar(x);
         var cred = new PSCredential(i_Creds.UserName, secStr1);
         return cred;
      }

      /// <summary>
      /// converts a credential to a command parameter.
      /// </summary>
      /// <param name="i_Creds"></param>
      /// <returns></returns>
      public static CommandParameter CreateCredParameter(string ParamName, NetworkCredential i_Creds)
      {
         PSCredential cred = ConvertCredential(i_Creds);
         return new CommandParameter(ParamName, cred);
      }

      /// <summary>
      /// Gets the underlying powershell invoker.
      /// </summary>
      protected PSInvoker Invoker => m_Invoker;

      /// <summary>
      /// Gets server name without port (host name in fact could be used).
      /// </summary>
      public string ServerName { get; }

      /// <summary>
      /// Gets the port number.
      /// </summary>
      public int Port => m_Port;
   }
}
