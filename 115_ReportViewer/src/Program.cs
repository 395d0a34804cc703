/*
 * Entry point that keeps one interactive viewer per session. The first process to create the named
 * mutex runs MainForm. A later process instead fetches the LRMediator published over IPC remoting,
 * forwards its file name and asks the running instance to bring up its window. Remote calls go
 * through TryInLoop, which retries remoting failures with a pause between attempts. The hidden
 * switch skips the mutex check and always opens a new form on the given file.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.Remoting;
using System.Reflection;
using System.IO.MemoryMappedFiles;
using ReportWriters;
using GUIUtils;

namespace ReportViewer
{
    static class Program
    {
        /// <summary>
        /// Matched case-insensitively, and only as the first argument.
        /// </summary>
        const string HIDDEN_PARAM = "-hidden";
        public const string REPORT_VIEWER_MUTEX = "ReportViewerMutex";
        public const string REPORT_VIEWER_HWND_MMF = "Local\\ReportViewerHWndMMF";

        private static void CreateNewInstance(string fileName)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(fileName));
        }

        private static void RestorePreviousInstance(bool forcibly)
        {
            Logger.LogString("Restoring Previous Instance of Report Viewer.");
            LRMediator lr_obj = GetLRMediator();
            RestoreMainWnd(forcibly, lr_obj);
        }

        private static LRMediator GetLRMediator()
        {
            LRMediator lr_obj = null;
            try
            {
                Logger.LogString("Trying to get LRMediator by IpcRemoting...");
                // If the proxy cannot be obtained, the failure is logged and rethrown, so Main's
                // catch ends this secondary process without opening a form.
                lr_obj = IpcRemoting.GetObject<LRMediator>(LocalRemoting.LrPortName, "ViewerMediatorService");
                
                Logger.LogString("LRMediator received.");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                throw;
            }
           
            return lr_obj;
        }

        private static void RestoreMainWnd(bool forcibly, LRMediator lr_obj)
        {
            // Passing the remote method as a delegate lets TryInLoop retry it and log its name and
            // arguments.
            TryInLoop(new Action<bool>(lr_obj.RestoreMainWnd), forcibly);
        }

        private static void TryInLoop(Delegate method, params object[] args)
        {
            // With the default of 10 attempts and 500 ms sleeps between them, the first instance
            // has about 4.5 seconds to become reachable.
            TryInLoop(10, method, args);
        }

        private static void TryInLoop(int max_attempts, Delegate method, params object[] args)
        {
            LogMethodCalling(max_attempts, method, args);

            for (int i = 0; i < max_attempts; i++)
            {
                try
                {
                    Logger.LogString("Attempt: " + i.ToString());
                    try
                    {
                        // DynamicInvoke wraps whatever the target throws in a
                        // TargetInvocationException. Unwrapping a RemotingException lets the outer
                        // handler retry it, while any other failure is rethrown as the wrapper and
                        // stops the loop.
                        method.DynamicInvoke(args);
                    }
                    catch (TargetInvocationException tie)
                    {
                        if (tie.InnerException is RemotingException)
                            throw (RemotingException)tie.InnerException;
                        throw;
                    }
                    Logger.LogString("Method called successfully.");
                    break;
                }
                catch (RemotingException ex)
                {
                    Logger.LogException(ex);
                    // On the last attempt (i = 9 with the default), the error is shown to the user
                    // and rethrown to the caller; earlier attempts sleep and retry.
                    if (i >= max_attempts - 1)
                    {
                        MessageBox.Show(ex.Message);
                        throw;
                    }
                    Thread.Sleep(500);
                    continue;
                }
                catch (Exception ex)
                {
                    // Non-remoting failures are logged and not retried, and they do not reach the
                    // caller.
                    Logger.LogException(ex);
                    break;
                }
            }
        }

        private static void LogMethodCalling(int max_attempts, Delegate method, object[] args)
        {
            string str_args = string.Empty;
            foreach (var arg in args)
                str_args = str_args + arg.ToString() + ", ";
            // Strips the trailing separator, so the argument list {true} logs as "True".
            str_args = str_args.TrimEnd(',', ' ');

            Logger.LogString(string.Format("Trying to call method {0} with parameters {1} for {2} attempts.",
                                            method.Method.Name,
                                            str_args,
                                            max_attempts));
        }

        private static void SendFileNameViaLocalRemoting(string fileName)
        {
            Logger.LogString("Send file name via local remoting.");
			
            LRMediator lr_obj = GetLRMediator();
            SendFileName(fileName, lr_obj);
        }

        private static void SendFileName(string fileName, LRMediator lr_obj)
        {
            TryInLoop(new Action<string>(lr_obj.SendFileName), fileName);
        }

        [STAThread]
        static void Main(string[] args)
        {
            Logger.SetProduct("ReportViewer", "ReportViewer.log");

            bool createNew;
            string fileName = "";
            if (args != null && args.Length > 0)
            {
                // The hidden switch needs the file name as the second argument. It bypasses the
                // mutex, so this process opens a form even while another instance runs.
                if (string.Compare(args[0], HIDDEN_PARAM, true) == 0)
                {
                    GUIVIAPI.Config.Hidden = true;

                    if (args.Length < 2)
                    {
                        Logger.LogString("Not enough parameters.");
                        return;
                    }
                    fileName = args[1];
                    CreateNewInstance(fileName);
                    return;
                }
                fileName = args[0];
            }

            Logger.LogString("Trying to create mutex...");
            // createNew reports whether this process created the session's named mutex. It is not
            // acquired, because only its existence matters.
            Mutex mtx = new Mutex(false, REPORT_VIEWER_MUTEX, out createNew);

            if(createNew)
            {
                Logger.LogString("Mutex was created.");
                try
                {
                    // Application.Run blocks until the main form closes, so the mutex lives as
                    // long as this instance.
                    CreateNewInstance(fileName);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
            else
            {
                Logger.LogString("Mutex was not created.");
                try
                {
                    // With a file, the name is sent first and the window is raised only if it is
                    // already visible. Without a file, the window is raised even when hidden.
                    if (fileName.Length > 0)
                    {
                        SendFileNameViaLocalRemoting(fileName);
                        RestorePreviousInstance(false);
                    }
                    else
                    {
                        RestorePreviousInstance(true);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
            // Once every handle to the mutex is closed, the next launch creates it anew and
            // becomes the primary instance.
            mtx.Close();
        }
    }
}
