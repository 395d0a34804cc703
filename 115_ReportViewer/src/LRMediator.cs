/*
 * Object that a second launch reaches by remoting to hand work to the running viewer: queuing
 * report tasks from a file, or raising the main form's open handler. Each method logs and swallows
 * its own exceptions.
 */
using System;
using System.Windows.Forms;
using ReportWriters;

namespace ReportViewer
{
    class LRMediator : MarshalByRefObject
    {
        public void SendFileName(string sFileName)
        {
            try
            {
                TaskManagementEngine.Instance().AddTasksFromFile(sFileName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void RestoreMainWnd(bool forcibly)
        {
            try
            {
                MainForm mainWnd = (MainForm)Application.OpenForms["MainForm"];
                if (mainWnd == null)
                    return;

                // When forcibly is false, a hidden main form is left alone.
                if (!forcibly && !mainWnd.Visible)
                    return;

                // BeginInvoke posts the handler to the form's UI thread, because this call may not
                // arrive on that thread.
                mainWnd.BeginInvoke(new EventHandler(mainWnd.OpenToolStripMenuItem1_Click), null, null);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
