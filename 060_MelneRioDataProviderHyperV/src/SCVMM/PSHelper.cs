/*
 * Base for helpers that drive a PowerShell session against a remote server. It owns the PSInvoker,
 * the credentials and the normalized server name and port, and builds a PSCredential parameter for
 * derived classes.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using MelneRio.DataLoader;
using JetBrains.Annotations;
using System.Net.Sockets;

namespace MelneRio.DataProvider.HyperV.SCVMM
{
   internal abstract class PSHelper : IDisposable
   {
      int m_Port;
      protected Version m_MyVersion;
      public PSHelper(string i_Servername, NetworkCredential i_Creds, PSInvoker.InitFunc i_Init, Version i_MyVersion)
      {
         m_MyVersion = i_MyVersion;
         Invoker = new PSInvoker(i_Init);
         // Utility.GetHostName fills m_Port through its ref argument and returns the host part,
         // which is then bracketed if it is an IPv6 literal.
         ServerName = fixIpv6(DataLoader.Utility.GetHostName(i_Servername, ref m_Port));
         Creds = i_Creds;
      }
      internal NetworkCredential Creds { get; }
      public virtual void Dispose()
      {
         Invoker?.Dispose();
         // Setting Invoker to null makes a second Dispose call do nothing.
         Invoker = null;
      }

      /// <summary>
      /// Copies the plain-text password into a SecureString because PSCredential requires one.
      /// </summary>
      protected CommandParameter createCredParameter(string ParamName)
      {
         var pwd = new System.Security.SecureString();
         foreach(Char c in Creds.Password.ToCharArray())
         {
            pwd.AppendChar(c);
         }
         var cred = new PSCredential(Creds.UserName, pwd);
         return new CommandParameter(ParamName, cred);
      }

      string fixIpv6(string address)
      {
         System.Net.IPAddress ip;
         if (System.Net.IPAddress.TryParse(address, out ip))
         {
            // Bare IPv6 literals get brackets, for example "fe80::1" becomes "[fe80::1]"; already
            // bracketed addresses and host names pass through unchanged.
            if (ip.AddressFamily == AddressFamily.InterNetworkV6 && address[0] != '[')
            {
               return "[" + address + "]";
            }
         }
         return address;

      }
      protected PSInvoker Invoker { get; private set; }
      public string ServerName { get; }
      public int Port => m_Port;
   }
}
