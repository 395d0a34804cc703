/*
 * Connects to a Virtual Machine Manager server through PowerShell and exposes its inventory
 * queries. The constructor runs init, which relaxes a restricted execution policy, lets the
 * derived class load its module through doInit, stores the server name and optional credential as
 * session variables, and keeps the object returned by Get-VMMServer in $vmmServer and VMMServer.
 * Later queries all refer to $vmmServer, so they depend on init having succeeded in the same
 * runspace. CreateVmmHelper reads the locally installed console version from the registry to
 * decide whether a helper can be created.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Text;
using Microsoft.Win32;
using MelneRio.DataLoader;
using MelneRio.Enums;
using MelneRio.Net;
using SelvoVio;
using JetBrains.Annotations;

namespace MelneRio.DataProvider.HyperV.SCVMM
{
   internal abstract class PSVmmHelper : PSHelper
   {
      /// <summary>
      /// Timeout used for the Set-Variable calls and the Get-VMMServer call during connection.
      /// </summary>
      private readonly int m_GetVMMServerTimeout = MonitorServiceSettings.HypervScvmmGetVMMServerTimeoutMs.Count;
      protected PSVmmHelper(string servername, NetworkCredential creds, PSInvoker.InitFunc i_Init, Version i_MyVersion) : base(servername, creds, i_Init, i_MyVersion)
      {
         Log.Instance.Info("Creating PSVmmHelper for server: " + servername);
         const string MessageFormat = "Installed version of SCVMM Admin Console might not be compatible with existing SCVMM Server. Please restart Cyleno ONE Monitoring Server and try again."
            + "\n\n{0}";
         try
         {
            // init calls doInit and afterConnected, which are overrides of the derived class,
            // while this base constructor is still running and before the derived constructor body
            // has run.
            init();
         }
         catch (CommandNotFoundException e)
         {
            // A missing cmdlet is reported with a message about a possible mismatch between the
            // console and the server, followed by the original message.
            throw new Exception(string.Format(MessageFormat, e.Message));
         }
         catch (Exception ex)
         {
            Log.Instance.Info($"Unable to init PSVmmHelper: exception - {ex.Message}, inner exception - {ex.InnerException}, source - {ex.Source}");
            throw;
         }
         Log.Instance.Info("PSVmmHelper has been created");
      }

      public string GetVersion()
      {
         return m_MyVersion.ToString();
      }
      private void init()
      {
         var PolState = Invoker.InvokeScalar("Get-ExecutionPolicy")?.ToString();
         // The policy is compared both as the text "1" and, ignoring case, as "restricted"; either
         // one switches this process to RemoteSigned so the module can load.
         if(PolState == "1" || string.Equals(PolState, "restricted", StringComparison.OrdinalIgnoreCase))
            Invoker.Invoke("Set-ExecutionPolicy RemoteSigned -Scope Process -Force");

         doInit();
         // The server name reaches the script as a session variable, not as text pasted into the
         // command string.
         Invoker.Invoke("Set-Variable", m_GetVMMServerTimeout,
            new CommandParameter("Name", "vmmServerName"),
            new CommandParameter("Value", ServerName));
         string cmd = "$vmmServer = Get-VMMServer -ComputerName $vmmServerName";

         // For example, a port of 8100 with a user name set gives "$vmmServer = Get-VMMServer
         // -ComputerName $vmmServerName -Port 8100 -Credential $cred; $vmmServer".
         if (Port > 0)
            cmd += $" -Port {Port}";

         if (Creds != null && !String.IsNullOrEmpty(Creds.UserName))
         {
            var param = new List<CommandParameter>
            {
               new CommandParameter("Name", "cred"),
               createCredParameter("Value")
            };
            Invoker.Invoke("Set-Variable", m_GetVMMServerTimeout, param.ToArray());
            cmd += " -Credential $cred";
         }
         // Ending with $vmmServer makes the script output the connection object, which GetObject
         // then requires to be exactly one.
         cmd += "; $vmmServer";
         VMMServer = Invoker.GetObject(Invoker.Invoke(cmd, m_GetVMMServerTimeout));
         afterConnected();
      }
      protected abstract void doInit();
      protected virtual void afterConnected()
      {
      }

      public bool CheckConnection()
      {
         try {
            return true;
         }
         catch { }
         return false;

      }
      /// <summary>
      /// Disconnect is attempted before base.Dispose releases the invoker, and any error from it is
      /// ignored.
      /// </summary>
      public override void Dispose()
      {
         try
         {
            VMMServer?.Methods["Disconnect"].Invoke();
         }
         catch
         {
         }
         base.Dispose();
      }

      public Collection<PSObject> GetVms()
      {
         return Invoker.Invoke("Get-VM -VMMServer $vmmServer");
      }

      void testPrintProp(PSObject i_Obj, string i_Prop)
      {
         string val = i_Prop + ": ";
         try
         {
            val += i_Obj.Properties[i_Prop].Value.ToString();
         }
         catch(Exception ex)
         {
            val += ex.Message;
         }
      }
      /// <summary>
      /// Exceptions raised while looking at the returned hosts are swallowed, so the Get-VMHost
      /// result is always returned.
      /// </summary>
      public Collection<PSObject> GetHosts()
      {
         var res = Invoker.Invoke("Get-VMHost -VMMServer $vmmServer");
         try
         {
            foreach(var h in res)
            {
               if (h.Properties["ComputerName"].Value.ToString() != "azHV")
                  continue;
               testPrintProp(h, "CommunicationState");
               testPrintProp(h, "ComputerState");
               testPrintProp(h, "HyperVState");
               testPrintProp(h, "OverallState");

            }
         }
         catch (Exception)
         {
            
         }
         
         return res;
      }

      public Collection<PSObject> GetClusters()
      {
         return Invoker.Invoke("Get-VmHostCluster -VMMServer $vmmServer");
      }

      public Collection<PSObject> GetHostGroups()
      {
         return Invoker.Invoke("Get-VMHostGroup -VMMServer $vmmServer");
      }

      public Collection<PSObject> GetShares()
      {
         return Invoker.Invoke("Get-SCStorageFileShare -VMMServer $vmmServer");
      }

      /// <summary>
      /// Starts a job query and returns a reader that is already running; the caller pages through
      /// it with ReadNext and disposes it.
      /// </summary>
      public PagingCommandReader GetJobs(DateTime i_StartTime)
      {
         var endTime = DateTime.UtcNow;
         var script = new StringBuilder();
         // $date is set in the session first because the Where-Object filter below refers to it.
         // Get-Date parses the text with no time zone, and ToLocalTime then treats it as UTC, so
         // i_StartTime is expected to be in UTC, matching endTime.
         script.Append("$date = Get-Date '" + i_StartTime.ToString() + "'\n");
         script.Append("$date = $date.ToLocalTime()\n");
         Invoker.Invoke(script.ToString());

         var allJobsCmd = new Command("Get-Job");
         adjustJobCommand(allJobsCmd, i_StartTime, endTime);

         var whereJobsCmd = new Command("Where-Object");
         whereJobsCmd.Parameters.Add("FilterScript", ScriptBlock.Create("$_.StartTime -gt $date -or $_.EndTime -gt $date"));

         // The pipeline belongs to the invoker's runspace, so $date and $vmmServer are visible to
         // it.
         var reader = new PagingCommandReader(Invoker.CreatePipeline());
         reader.InvokeCommands(new[] { allJobsCmd, whereJobsCmd });
         return reader;         
      }
      protected abstract void adjustJobCommand(Command i_Command, DateTime i_StartTime, DateTime i_EndTime);

      public PSObject VMMServer { get; protected set; }

      /// <summary>
      /// Picks the helper from the console version recorded in the registry. For example, a
      /// ProductVersion of "4.0.1662.0" gives major 4 and an ScVmm_12 helper. With no
      /// ProductVersion value the major stays 2 and the server is rejected as unsupported. Text
      /// without a '.' makes Substring throw, and that exception is logged and rethrown.
      /// </summary>
      public static PSVmmHelper CreateVmmHelper(string i_Servername, NetworkCredential i_Creds)
      {
         try
         {
            string path = @"Software\Microsoft\Microsoft System Center Virtual Machine Manager Administrator Console\Setup";
            var regKey = Registry.LocalMachine.OpenSubKey(path);


            var VmmMajor = 2;
            var scvmmVer = regKey.GetValue("ProductVersion");
            Version ver = null;
            if (scvmmVer != null)
            {
               var currVerStr = scvmmVer.ToString();

               Log.Instance.Info("SCVMM console version is " + currVerStr);
               VmmMajor = int.Parse(currVerStr.Substring(0, currVerStr.IndexOf('.')));
               try
               {
                  // If the full version cannot be parsed, ver stays null and the helper later
                  // skips the minor-version check.
                  ver = new Version(currVerStr);
               }
               catch
               {

               }

            }
            if (VmmMajor < 2)
               throw new Exception("Unknown SCVMM version");
            if (VmmMajor < 4)
               throw new HResultException("Failed to add Microsoft SCVMM server. The server version is not supported.", ErrorCode.ScvmmUnsupported);

            return new ScVmm_12(i_Servername, i_Creds, ver);
         }
         catch (NullReferenceException)
         {
            Log.Instance.Error("Failed to find SCVMM install path.");
            throw new Exception("Cannot add Microsoft SCVMM Server. Please install Microsoft SCVMM Console on Cyleno ONE Server machine '" + Environment.MachineName + "' and try again.");
         }
         catch (Exception e)
         {
            Log.Instance.Error(e, "Failed to create SCVMM helper.");
            throw;
         }
      }
   }
}
