/*
 * Hosts the main window that lists report-generation tasks and shows their progress. The
 * constructor registers remoting services and copies saved settings into the shared
 * GUIVIAPI.Config. Load subscribes to Notificator and TaskManagementEngine events and may queue
 * tasks from a file passed at start. Each engine message goes through MainForm_MsgEvent and is
 * marshalled to the UI thread, where doOutputMessage keeps one list row and one MessageItemDetail
 * log per task ID. Cancel buttons set TaskManagementEngine.TasksStateCommand and pump messages
 * until the engine sets it back to Run; closing either hides the form to the tray or saves
 * settings and closes remoting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Collections.Specialized;

using Utilities;

using ReportWriters;
using ReportGenerators;

using GUIUtils;

namespace ReportViewer
{
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Remoting server used to publish the services registered in the constructor; it is closed
		/// in MainForm_FormClosing.
		/// </summary>
		ReportWriters.IpcRemoting m_IpcRemoting = LocalRemoting.RemotingServer;
		ListViewColumnSorter lvColumnSorter;
        /// <summary>
        /// These two flags collect outcomes across a whole batch. ERROR and WARNING messages set
        /// them, and MainForm_AllTaskCompletedEv reads them to pick the final tray text, then
        /// clears them for the next batch.
        /// </summary>
        bool haveErrorsInTask = false;
		bool haveWarningsInTask = false;
        /// <summary>
        /// Path of the report file to open. It is set from the command line, the Open dialog or a
        /// drag-drop, and MainForm_Shown uses it to decide whether the window starts visible.
        /// </summary>
        string fileName = null;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip msMenu;
		private System.Windows.Forms.ToolStripMenuItem progressBarToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem miFile;
		private System.Windows.Forms.ToolStripMenuItem miView;
		private System.Windows.Forms.ToolStripMenuItem miTools;
		private System.Windows.Forms.ToolStripMenuItem miHelp;
		private System.Windows.Forms.ToolStripMenuItem miOpen;
		private System.Windows.Forms.ToolStripMenuItem miExit;
		private System.Windows.Forms.ToolStripMenuItem miStatusBar;
		private System.Windows.Forms.ToolStripMenuItem miOptions;
		private System.Windows.Forms.ToolStripMenuItem miAbout;
		private System.Windows.Forms.NotifyIcon RepViewerNotification;
		private System.Windows.Forms.ContextMenuStrip TrayMenu;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.StatusStrip tsBottom;
		private System.Windows.Forms.ToolStripStatusLabel lblStatus;
		private System.Windows.Forms.ToolStripButton btnCancel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton btnDetails;
		private System.Windows.Forms.ImageList TaskImageList;
		private System.Windows.Forms.ToolStripStatusLabel ProgressLable;
		private System.Windows.Forms.ListView lvTasks;
		private System.Windows.Forms.ColumnHeader chRepType;
		private System.Windows.Forms.ColumnHeader chStatus;
		private System.Windows.Forms.ColumnHeader chDate;
		private System.Windows.Forms.ColumnHeader chCompletion;
		private System.Windows.Forms.ColumnHeader chDetails;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem1;
		private System.Windows.Forms.ContextMenuStrip TaskMenu;
		private System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem recentFilesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ColumnHeader chVMRFileName;
		private System.Windows.Forms.ToolStripButton btnCancelAll;

		/// <summary>
		/// Per-task text log shown by FrmTaskDetails. It is keyed by the task ID, which is also the
		/// Name of the task's list row.
		/// </summary>
		public class MessageItemDetail
		{
			private System.Text.StringBuilder m_sLog = new System.Text.StringBuilder();
			private string m_sLastMsg = String.Empty;
			private string m_sFileName = String.Empty;
			public string FileName
			{
				get { return m_sFileName; }
				set { m_sFileName = value; }
			}
			public string sLog
			{
				get { return m_sLog.ToString(); }
			}
			private string m_ID;
			public string ID
			{
				get { return m_ID; }
			}
			public MessageItemDetail(string sId)
			{
				this.m_ID = sId;
			}
			/// <summary>
			/// Skips a line equal to the one just before it, so repeated progress texts are logged
			/// once. Example: "A", "A", "B" gives two timestamped lines, while "A", "B", "A" gives
			/// three.
			/// </summary>
			public void WriteLine(string sLine)
			{
				if (m_sLastMsg == sLine)
					return;
				m_sLastMsg = sLine;
				m_sLog.AppendLine(System.DateTime.Now.ToString() + " " + sLine);
			}
		}

		public delegate void OutputMessageDelegate(Notificator.Message msg);
		public delegate void OutputTextDelegate(string msg, string details, int prg, bool doLog);
		public delegate void ShowTextInStatusBarDelegate(string s);
		public delegate void ShowTextInTrayDelegate(string s, ToolTipIcon icon);
		private delegate void UpdateVisbilityDelegate(bool doEnable);

		/// <summary>
		/// Holds one detail log per task ID. Keys match ListViewItem.Name, so Items.Find(msg.ID)
		/// and btnDetails_Click can both map a row to its log.
		/// </summary>
		Dictionary<string, MessageItemDetail> m_Details = new Dictionary<string, MessageItemDetail>();

		/// <summary>
		/// Set when the form must really close rather than hide to the tray. It is set by doExit or
		/// by a shutdown or Task Manager close.
		/// </summary>
		private bool m_CloseNow;

		/// <summary>
		/// The mediator service is registered only when the app is not in hidden mode, while the
		/// notificator service is registered every time. The sorter is attached after
		/// InitializeComponent has created lvTasks.
		/// </summary>
		public MainForm(string fileName)
		{
			InitializeComponent();
			this.fileName = fileName;
			if (!GUIUtils.GUIVIAPI.Config.Hidden)
			{
				m_IpcRemoting.AddType<LRMediator>("ViewerMediatorService");
			}
			m_IpcRemoting.AddType<ReportWriters.Notificator>("ViewerNotificatorService");

			if (ReportViewerRegistrySettings.UseInvisibleApp)
			{
				VisioReport.VisioStarter.InitializeRemoting(LocalRemoting.addinRemotingConfig);
			}
			else
			{
				VisioReport.VisioStarterVisible.InitializeRemoting(LocalRemoting.addinRemotingConfig);
			}
			lvColumnSorter = new ListViewColumnSorter();
			this.lvTasks.ListViewItemSorter = lvColumnSorter;
			LoadProps();
		}


		/// <summary>
		/// Copies persisted settings into GUIVIAPI.Config. An empty reports folder is replaced by
		/// the config's default folder, and an empty date pattern, or one IsDatePatternPossible
		/// rejects, becomes "M-d-yyyy". Both replacements are written back to Settings, so they are
		/// stored on the next Save.
		/// </summary>
		private void LoadProps()
		{
			GUIUtils.GUIVIAPI.Config.sendToTray			= Properties.Settings.Default.SendToTray;
			GUIUtils.GUIVIAPI.Config.KeepData			= Properties.Settings.Default.KeepData;
			GUIUtils.GUIVIAPI.Config.ShowCallouts		= Properties.Settings.Default.ShowCallouts;
			GUIUtils.GUIVIAPI.Config.ShowLocalStorages	= Properties.Settings.Default.ShowLocalStorages;
			GUIUtils.GUIVIAPI.Config.UseCustomPaperSize	= Properties.Settings.Default.UseCustPSize;
			GUIUtils.GUIVIAPI.Config.PaperSizeIndex		= Properties.Settings.Default.PaperSizeIndex;
            GUIUtils.GUIVIAPI.Config.MaximumShapesOnPage = Properties.Settings.Default.MaximumShapesOnPage;
            if (String.IsNullOrEmpty(Properties.Settings.Default.ReportsFolder))
            {
              Properties.Settings.Default.ReportsFolder = GUIUtils.GUIVIAPI.Config.GetDefaultReportFolder();
            }
			GUIUtils.GUIVIAPI.Config.m_ReportsFolder	= Properties.Settings.Default.ReportsFolder;
			GUIUtils.GUIVIAPI.Config.ReportTitle		= Properties.Settings.Default.ReportsTitle;
			if (String.IsNullOrEmpty(Properties.Settings.Default.DateFormatPattern) || IsBadPattern(Properties.Settings.Default.DateFormatPattern))
			{
				Properties.Settings.Default.DateFormatPattern = "M-d-yyyy";
			}
			GUIUtils.GUIVIAPI.Config.DateFormatPattern	= Properties.Settings.Default.DateFormatPattern;

			GUIUtils.GUIVIAPI.Config.RawDataAnalysisCustomAttributes = Properties.Settings.Default.RawDataAnalysisCustomAttributes;
			GUIUtils.GUIVIAPI.Config.RawDataAnalysisProperties		 = Properties.Settings.Default.RawDataAnalysisCustomAttributesProperties;
			GUIUtils.GUIVIAPI.Config.RawDataAnalysisAutoDetect		 = Properties.Settings.Default.RawDataAnalysisAutoDetect;
		}

		private bool IsBadPattern(string pattern)
		{
			return !ReportWriters.ReportFormatters.Reporter.Visio.Utils.IsDatePatternPossible(pattern);
		}

		/// <summary>
		/// Invoke is synchronous, so the calling thread waits until the row is updated. The tray
		/// and status-bar helpers below use BeginInvoke and return at once.
		/// </summary>
		private void OutputMessage(Notificator.Message msg)
		{
			this.Invoke(new OutputMessageDelegate(doOutputMessage), new object[] { msg });
		}

		private void ShowTextInTray(string s, ToolTipIcon icon)
		{
			BeginInvoke(new ShowTextInTrayDelegate(doShowTextInTray), new object[] { s, icon });
		}

		public void ShowTextInStatusBar(string s)
		{
			BeginInvoke(new ShowTextInStatusBarDelegate(doShowTextInStatusBar), new object[] { s });
		}

		/// <summary>
		/// Sub-items are added in the same order as the columns after Status: Progress, Details,
		/// Report type, File name, Date. Each gets a Name, so later code can address it by key (for
		/// example SubItems["Date"]). The item's own Text is the Status column.
		/// </summary>
		private ListViewItem CreateMessageItem()
		{
			var item = new ListViewItem();
			item.SubItems.Add(String.Empty).Name = "Completion";
			item.SubItems.Add(String.Empty).Name = "Details";
			item.SubItems.Add(String.Empty).Name = "RepType";
			item.SubItems.Add(String.Empty).Name = "VMRFileName";
			item.SubItems.Add(String.Empty).Name = "Date";
			lvTasks.Items.Add(item);
			return item;
		}

		/// <summary>
		/// Finds the row for msg.ID, if any, and updates it according to the message type.
		/// Exceptions are logged rather than rethrown. Because the caller uses Invoke, a throw here
		/// would otherwise surface on the sending thread.
		/// </summary>
		private void doOutputMessage(Notificator.Message msg)
		{
			try
			{
				MessageItemDetail detail = null;

				ListViewItem item = null;
				var foundItems = lvTasks.Items.Find(msg.ID, false);
				if (foundItems.Length > 0)
				{
					item = foundItems[0];
				}
				// Looked up for every message; only the ERROR case checks it for null before use.
				var task = TaskManagementEngine.GetReportTaskByID(msg.ID);

				Notificator.MessageType type = msg.Type;
				switch (type)
				{
					// PENDING always creates a new row, even if one with this ID exists. A
					// repeated ID makes m_Details.Add throw, and the catch below logs it. Image
					// index 0 is the pending icon in TaskImageList.
					case Notificator.MessageType.PENDING:
						item = CreateMessageItem();
						item.ImageIndex = 0;
						item.Text = "Pending";

						SetTaskInfo(item, task);
						item.SubItems["Date"].Text = DateTime.Now.ToString();
						// The assignment sets the row's Name to the task ID and passes the same
						// value to the detail, which keeps list rows and m_Details keys in step.
						detail = new MessageItemDetail(item.Name = msg.ID);
						if(!String.IsNullOrEmpty(task.ReportFileName))
							detail.FileName = task.ReportFileName;
						m_Details.Add(detail.ID, detail);
						// Re-sorts with the current ListViewColumnSorter settings so the new row
						// lands in order.
						lvTasks.Sort();
						ShowTextInTray("Task was added", ToolTipIcon.Info);
						break;
					// A RUNNING message may arrive for a task that has no row yet; in that case
					// the row and log are created here.
					case Notificator.MessageType.RUNNING:
						if (item == null)
						{
							item = CreateMessageItem();
							SetTaskInfo(item, task);
							item.SubItems["Date"].Text = DateTime.Now.ToString();
							detail = new MessageItemDetail(item.Name = msg.ID);
							m_Details.Add(detail.ID,detail);
						}
						else
						{
							detail = m_Details[msg.ID];
						}

						detail.WriteLine(msg.DetailedMessage);

						// Text and sub-items are only written when they change, which avoids extra
						// redraws on frequent progress messages.
						if (item.Text != "Running")
						{
							item.Text = "Running";
							item.ImageIndex = 1;
						}

						string si = msg.MsgString;

						if (item.SubItems["Details"].Text != msg.MsgString)
						{
							item.SubItems["Details"].Text = msg.MsgString;
						}

						// The status bar shows the message, plus the percentage only when it
						// changed. Example: MsgString "Drawing", Progress 45, previous cell "40%"
						// gives "Drawing (45%)". If the cell already holds "45%", the status bar
						// shows just "Drawing".
						string sp = String.Format("{0}%", msg.Progress);

						if (item.SubItems["Completion"].Text != sp)
						{
							si += " (" + (item.SubItems["Completion"].Text = sp) + ")";
						}

						lblStatus.Text = si;

						break;

					// The SUCCESS, WARNING and ERROR cases share one pattern. They reuse or create
					// the row and log, set the final icon (2, 3 or 4) and text, and clear
					// Progress. They also refresh the report type and file name and stamp the
					// date.
					case Notificator.MessageType.SUCCESS:
						if (item == null)
						{
							item = CreateMessageItem();
							detail = new MessageItemDetail(item.Name = msg.ID);
							m_Details.Add(detail.ID, detail);
						}
						else
						{
							detail = m_Details[msg.ID];
						}
						detail.WriteLine(msg.DetailedMessage);
						item.ImageIndex = 2;
						item.Text = "Success";
						item.SubItems["Details"].Text = msg.MsgString;
						item.SubItems["Completion"].Text = String.Empty;
						SetTaskInfo(item, task);
						item.SubItems["Date"].Text = DateTime.Now.ToString();
						item = null;
						break;

					case Notificator.MessageType.WARNING:
						if (item == null)
						{
							item = CreateMessageItem();
							detail = new MessageItemDetail(item.Name = msg.ID);
							m_Details.Add(detail.ID, detail);

						}
						else
						{
							 detail = m_Details[msg.ID];
						}
						detail.WriteLine(msg.DetailedMessage);
						item.ImageIndex = 3;
						item.Text = "Warning";
						item.SubItems["Details"].Text = msg.MsgString;
						item.SubItems["Completion"].Text = String.Empty;
						SetTaskInfo(item, task);
						item.SubItems["Date"].Text = DateTime.Now.ToString();
						item = null;
						break;

					// When the row is new, the detail takes the engine's ErrFileName, if one is
					// set, as its file name.
					case Notificator.MessageType.ERROR:
						if (item == null)
						{
							item = CreateMessageItem();
							detail = new MessageItemDetail(item.Name = msg.ID);
							var tem = TaskManagementEngine.Instance();
							if (!String.IsNullOrEmpty(tem.ErrFileName))
								detail.FileName = tem.ErrFileName;
							m_Details.Add(detail.ID, detail);

						}
						else
						{
							detail = m_Details[msg.ID];
						}
						detail.WriteLine(msg.DetailedMessage);
						item.ImageIndex = 4;
						item.Text = "Error";
						item.SubItems["Details"].Text = msg.MsgString;
						item.SubItems["Completion"].Text = String.Empty;

						if (task != null)
						{
							SetTaskInfo(item, task);
						}

						item.SubItems["Date"].Text = DateTime.Now.ToString();
						item = null;
						ShowTextInStatusBar("Ready");
						ShowTextInTray("Task execution failed", ToolTipIcon.Error);
						break;

					// This is a settings message rather than a task update, so it touches no row.
					// It only stores the custom-attribute string when MsgString names that
					// setting.
					case Notificator.MessageType.CustomAttributes:

						if (msg.MsgString == "RawDataAnalysisCustomAttributes")
							GUIUtils.GUIVIAPI.Config.RawDataAnalysisCustomAttributes = msg.DetailedMessage;

						break;
				}
			}
			catch (Exception ex)
			{
				ReportWriters.Logger.LogException(ex);
			}
		}

		/// <summary>
		/// The file-name cell is left unchanged when the task has no report file name.
		/// </summary>
		private static void SetTaskInfo(ListViewItem item, TaskManagementEngine.ReportTask rep_task)
		{
			item.SubItems["RepType"].Text = rep_task.Name;
			if (!String.IsNullOrEmpty(rep_task.ReportFileName))
				item.SubItems["VMRFileName"].Text = rep_task.ReportFileName;
		}

		/// <summary>
		/// Balloons appear only while the window is hidden, that is, sent to the tray. The
		/// ShowBalloonTip argument is a timeout in milliseconds.
		/// </summary>
		private void doShowTextInTray(string s, ToolTipIcon icon)
		{
			if (Visible)
				return;
			RepViewerNotification.BalloonTipText	= s;
			RepViewerNotification.BalloonTipIcon	= icon;
			RepViewerNotification.ShowBalloonTip(30);
		}

		private void doShowTextInStatusBar(string s)
		{
			lblStatus.Text = s;
		}

		/// <summary>
		/// Handler for Notificator.MsgEvent. It returns the engine's current TasksStateCommand
		/// through the out parameter before showing the message, which lets the sender learn about
		/// cancel requests. The error and warning flags are set after the row update.
		/// </summary>
		private void MainForm_MsgEvent(Notificator.Message msg, out TasksStatesCommands _tasksStateCommand)
		{
			_tasksStateCommand = TaskManagementEngine.TasksStateCommand;
			OutputMessage(msg);
            if (msg.Type == Notificator.MessageType.ERROR)
            {
                OnErrorOccured();
            }
            else if (msg.Type == Notificator.MessageType.WARNING)
            {
                OnWarningOccured();
            }
		}

		private void doLog(string logString)
		{
			if (!String.IsNullOrEmpty(logString))
				ReportWriters.Logger.LogString(logString);
			else
				ReportWriters.Logger.WriteSeparator();
		}

		private delegate void ExitDelegate();

		/// <summary>
		/// Posts doExit to the UI thread; MainForm_AllTaskCompletedEv calls it in hidden mode.
		/// </summary>
		private void exit()
		{
			BeginInvoke(new ExitDelegate(doExit));
		}

		/// <summary>
		/// m_CloseNow must be set before Close so that FormClosing does not just hide the form to
		/// the tray.
		/// </summary>
		private void doExit()
		{
			m_CloseNow = true;
			Close();
		}

		private void initControls()
		{
			miStatusBar.Checked = Properties.Settings.Default.ShowStatusBar;
			tsBottom.Visible = Properties.Settings.Default.ShowStatusBar;
		}

		/// <summary>
		/// Mirrors LoadProps in reverse and persists the values. ShowStatusBar comes from the menu
		/// check state rather than from Config.
		/// </summary>
		private void saveProps()
		{
			Properties.Settings.Default.ShowStatusBar		= miStatusBar.Checked;
			Properties.Settings.Default.SendToTray			= GUIUtils.GUIVIAPI.Config.sendToTray;
			Properties.Settings.Default.KeepData			= GUIUtils.GUIVIAPI.Config.KeepData;
			Properties.Settings.Default.ReportsTitle		= GUIUtils.GUIVIAPI.Config.ReportTitle;
			Properties.Settings.Default.DateFormatPattern	= GUIUtils.GUIVIAPI.Config.DateFormatPattern;

			Properties.Settings.Default.RawDataAnalysisCustomAttributes = GUIUtils.GUIVIAPI.Config.RawDataAnalysisCustomAttributes;
			Properties.Settings.Default.RawDataAnalysisCustomAttributesProperties = GUIUtils.GUIVIAPI.Config.RawDataAnalysisProperties;
			Properties.Settings.Default.RawDataAnalysisAutoDetect = GUIUtils.GUIVIAPI.Config.RawDataAnalysisAutoDetect;

			Properties.Settings.Default.ShowCallouts			= GUIUtils.GUIVIAPI.Config.ShowCallouts;
			Properties.Settings.Default.ShowLocalStorages		= GUIUtils.GUIVIAPI.Config.ShowLocalStorages;
			Properties.Settings.Default.UseCustPSize			= GUIUtils.GUIVIAPI.Config.UseCustomPaperSize;
			Properties.Settings.Default.PaperSizeIndex			= GUIUtils.GUIVIAPI.Config.PaperSizeIndex;
            Properties.Settings.Default.MaximumShapesOnPage     = GUIUtils.GUIVIAPI.Config.MaximumShapesOnPage;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Queues every task found in the chosen file. A load failure is logged and shown as a
		/// warning, and fileName keeps the chosen path either way.
		/// </summary>
		private void miOpen_Click(object sender, System.EventArgs e)
		{
			var o_Dlg = new OpenFileDialog();
			o_Dlg.Filter = "Cyleno Report files (*.vmr)|*.vmr|All files (*.*)|*.*";
			if (o_Dlg.ShowDialog() == DialogResult.OK)
			{
				fileName = o_Dlg.FileName;
				try
				{
					TaskManagementEngine.Instance().AddTasksFromFile(fileName);
				}
				catch (Exception exc)
				{
					ReportWriters.Logger.LogException(exc);
					MessageBox.Show(this, exc.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void miExit_Click(object sender, System.EventArgs e)
		{
			doExit();
		}

		/// <summary>
		/// The Status Bar item has CheckOnClick, so Checked already holds the new state when this
		/// runs.
		/// </summary>
		private void miStatusBar_Click(object sender, System.EventArgs e)
		{
			tsBottom.Visible = miStatusBar.Checked;
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			var dialog = new AboutForm();
			dialog.ShowDialog();
		}

		private void miOptions_Click(object sender, System.EventArgs e)
		{
			var dialog = new Options.OptionsForm();
			dialog.ShowDialog();
		}


		/// <summary>
		/// Runs in this order: a system shutdown forces a real close, then send-to-tray hides the
		/// form and cancels the close unless m_CloseNow is set. A running generation next asks for
		/// confirmation. Cancel aborts the close and clears m_CloseNow; OK cancels all tasks and
		/// waits. Only after that are settings saved and remoting closed. Errors are logged and do
		/// not block the close.
		/// </summary>
		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				if (e.CloseReason == CloseReason.TaskManagerClosing || e.CloseReason == CloseReason.WindowsShutDown)
				{
					m_CloseNow = true;
				}
				if (GUIUtils.GUIVIAPI.Config.sendToTray && !m_CloseNow)
				{
					Visible = false;
					e.Cancel = true;
					return;
				}
				else if (TaskManagementEngine.IsGenerating)
				{
					if (MessageBox.Show(Properties.Resources.CloseConfirm, "DalvaTra", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
					{
						e.Cancel = true;
						m_CloseNow = false;
						return;
					}
					else
					{
						TaskManagementEngine.TasksStateCommand = TasksStatesCommands.CancelAll;
						WaitForTaskCanceled();
					}
				}
				saveProps();
				m_IpcRemoting.Close();
			}
			catch (Exception x)
			{
				ReportWriters.Logger.LogString(x.Message);
				ReportWriters.Logger.LogString(x.StackTrace);
			}
		}

		/// <summary>
		/// Event subscriptions come before AddTasksFromFile, so messages for tasks queued from the
		/// start-up file reach the list.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			initControls();

			Notificator.MsgEvent += MainForm_MsgEvent;
			TaskManagementEngine.Instance().AllTaskCompletedEv += MainForm_AllTaskCompletedEv;
			TaskManagementEngine.Instance().StartGeneration += MainForm_StartGeneration;

			if (!String.IsNullOrEmpty(fileName))
			{
				try
				{
					TaskManagementEngine.Instance().AddTasksFromFile(fileName);
				}
				catch (Exception exp)
				{
					MessageBox.Show(this, exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Raised by the engine when generation starts; Invoke runs the button change on the UI
		/// thread.
		/// </summary>
		private void MainForm_StartGeneration()
		{
			Invoke(new MethodInvoker(EnableCancelAll));
		}

		private void DisableCancel()
		{
            btnCancel.Enabled = false;
        }

        private void EnableCancel()
        {
            btnCancel.Enabled = true;
        }

        private void DisableCancelAll()
		{
			btnCancelAll.Enabled = false;
		}

		private void EnableCancelAll()
		{
			btnCancelAll.Enabled = true;
		}

        private void OnErrorOccured()
        {
            haveErrorsInTask = true;
        }

		private void OnWarningOccured()
		{
			haveWarningsInTask = true;
		}

        /// <summary>
        /// Called by the engine after a batch ends. In hidden mode it posts an exit. It also
        /// disables both cancel buttons and resets the command to Run, which ends any
        /// WaitForTaskCanceled loop. Tray text follows priority: errors, then warnings, then
        /// success. GetTotalMemory(true) forces a full collection before returning, and the result
        /// is not used.
        /// </summary>
        void MainForm_AllTaskCompletedEv()
        {
            if (GUIUtils.GUIVIAPI.Config.Hidden)
            {
                exit();
            }

            BeginInvoke(new MethodInvoker(DisableCancel));
            BeginInvoke(new MethodInvoker(DisableCancelAll));

            TaskManagementEngine.TasksStateCommand = TasksStatesCommands.Run;
            ShowTextInStatusBar("Ready");
            if (haveErrorsInTask)
            {
                ShowTextInTray("Completed with errors", ToolTipIcon.Error);
            }
            else if (haveWarningsInTask)
            {
                ShowTextInTray("Completed with warnings", ToolTipIcon.Warning);
            }
            else
                ShowTextInTray("Completed successfully", ToolTipIcon.Info);

            haveErrorsInTask = false;
            haveWarningsInTask = false;

            GC.GetTotalMemory(true);
            GC.Collect();
            GC.GetTotalMemory(false);
        }

		/// <summary>
		/// When a file was supplied at start, the window stays hidden and works from the tray icon.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(fileName))
				Visible = true;
			else
				Visible = false;
		}


    /// <summary>
    /// Only a left click restores the window. The same handler clears fileName.
    /// </summary>
    private void RepViewerNotifycation_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left) return;
      Visible = true;
      if (WindowState == FormWindowState.Minimized)
      {
        WindowState = FormWindowState.Normal;
      }
      Activate();
      fileName = String.Empty;

    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      doExit();
    }

		/// <summary>
		/// Opens the log for the first selected row; MultiSelect is off, so there is at most one.
		/// Nothing happens when no row is selected or when the row's Name has no entry in
		/// m_Details.
		/// </summary>
		private void btnDetails_Click(object sender, EventArgs e)
		{
			var items = lvTasks.SelectedItems;
			if (items.Count == 0)
				return;
			MessageItemDetail detail;
			if (!m_Details.TryGetValue(items[0].Name, out detail))
				return;
			var frm = new FrmTaskDetails(detail);
			frm.ShowDialog(this);
		}

		/// <summary>
		/// A second click on the sorted column flips the direction; a different column starts
		/// ascending.
		/// </summary>
		private void lvTasks_ColumnClick(object sender, ColumnClickEventArgs e)
		{

			// Determine if clicked column is already the column that is being sorted.
			if (e.Column == lvColumnSorter.SortColumn)
			{
				// Reverse the current sort direction for this column.
				if (lvColumnSorter.Order == SortOrder.Ascending)
				{
					lvColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					lvColumnSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				// Set the column number that is to be sorted; default to ascending.
				lvColumnSorter.SortColumn = e.Column;
				lvColumnSorter.Order = SortOrder.Ascending;
			}

			// Perform the sort with these new sort options.
			lvTasks.Sort();
		}


		/// <summary>
		/// The inner else belongs to the Running check. Cancel is enabled only for a selected row
		/// whose status is "Running" while the command is Run, that is, when no cancel is already
		/// pending. Details is enabled whenever a row is selected.
		/// </summary>
		private void lvTasks_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (lvTasks.SelectedItems.Count == 0)
            {
                btnDetails.Enabled = false;
                DisableCancel();
                return;
            }
            else
				if (lvTasks.SelectedItems[0].Text == "Running" && TaskManagementEngine.TasksStateCommand == TasksStatesCommands.Run)
					EnableCancel();
            else
                DisableCancel();
			btnDetails.Enabled = true;
		}

		public void OpenToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Show();
			WindowState = FormWindowState.Normal;
			Activate();

		}

		private void lvTasks_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			btnDetails_Click(sender, e);
		}

		/// <summary>
		/// The context-menu items copy the enabled state of their toolbar buttons each time they
		/// are painted, so the menus follow the selection logic above.
		/// </summary>
		private void cancelToolStripMenuItem_Paint(object sender, PaintEventArgs e)
		{
			cancelToolStripMenuItem.Enabled = btnCancel.Enabled;
		}

		private void detailsToolStripMenuItem_Paint(object sender, PaintEventArgs e)
		{
			detailsToolStripMenuItem.Enabled = btnDetails.Enabled;
		}

		private void cancelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			btnCancel_Click(sender, e);
		}

		private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			btnDetails_Click(sender, e);
		}

		private void RepViewerNotifycation_BalloonTipClicked(object sender, EventArgs e)
		{
			Visible = true;
			WindowState = FormWindowState.Normal;
			Activate();
		}

		/// <summary>
		/// Rebuilds the Recent Files submenu each time File opens, newest entry (last in LastFiles)
		/// first. The menu text is the bare file name, and the tooltip holds the full path, which
		/// the click handler uses. A null collection shows a disabled "Empty" item.
		/// </summary>
		private void miFile_DropDownOpening(object sender, EventArgs e)
		{
			StringCollection files = Properties.Settings.Default.LastFiles;
			recentFilesMenuItem.DropDownItems.Clear();
			if (files == null)
			{
				recentFilesMenuItem.DropDownItems.Add("Empty").Enabled = false;
				return;
			}
			for (int i = files.Count - 1; i >= 0; i--)
			{
				var menuItem = recentFilesMenuItem.DropDownItems.Add(Path.GetFileName(files[i]));
				menuItem.ToolTipText = files[i];
			}
		}

		private void recentFilesMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			string sFile = e.ClickedItem.ToolTipText;
			try
			{
				TaskManagementEngine.Instance().AddTasksFromFile(sFile);
			}
			catch (Exception exc)
			{
				MessageBox.Show(this, exc.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}

		private void detailsToolStripMenuItem1_Paint(object sender, PaintEventArgs e)
		{
			((ToolStripMenuItem)sender).Enabled = btnDetails.Enabled;
		}

		/// <summary>
		/// Every drag over the list is offered as Copy, whatever data it carries; DragDrop then
		/// keeps only file-drop data.
		/// </summary>
		private void lvTasks_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// Files are loaded in order, and fileName ends as the last one. A throw from one file
		/// shows a warning and skips the files after it, because the try wraps the whole loop.
		/// </summary>
		private void lvTasks_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				var files = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (files != null)
				{
					for (int i = 0; i < files.Length; i++)
					{
						fileName = files[i];
						TaskManagementEngine.Instance().AddTasksFromFile(fileName);
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(this, exc.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}

		/// <summary>
		/// Pumps the message loop until the engine sets TasksStateCommand back to Run, which keeps
		/// the UI responsive and lets the posted "Cancelling..." text appear. If generation is
		/// still going afterwards, as after cancelling one task, Cancel All is enabled again.
		/// </summary>
		private void WaitForTaskCanceled()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				ShowTextInStatusBar("Cancelling...");
				DisableCancelAll();
				DisableCancel();
				while (TaskManagementEngine.TasksStateCommand != TasksStatesCommands.Run)
				{
					Application.DoEvents();
				}
				if (TaskManagementEngine.IsGenerating)
					EnableCancelAll();
			}
			catch (Exception exp)
			{
				ReportWriters.Logger.LogException(exp);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Asks the engine to stop only the current task, then blocks in the pump loop until it
		/// does.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			TaskManagementEngine.TasksStateCommand = TasksStatesCommands.CancelCurrent;
			WaitForTaskCanceled();
		}

		private void btnCancelAll_Click(object sender, EventArgs e)
		{
			TaskManagementEngine.TasksStateCommand = TasksStatesCommands.CancelAll;
			WaitForTaskCanceled();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The list columns are Status, Progress, Details, Report type, File name and Date, the
		/// same order CreateMessageItem gives its named sub-items. The TaskImageList entries 0 to 4
		/// are the pending, in-progress, complete, warning and error icons that doOutputMessage
		/// selects by index.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.msMenu = new System.Windows.Forms.MenuStrip();
			this.miFile = new System.Windows.Forms.ToolStripMenuItem();
			this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.recentFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.miExit = new System.Windows.Forms.ToolStripMenuItem();
			this.miView = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.miStatusBar = new System.Windows.Forms.ToolStripMenuItem();
			this.miTools = new System.Windows.Forms.ToolStripMenuItem();
			this.miOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.progressBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RepViewerNotification = new System.Windows.Forms.NotifyIcon(this.components);
			this.TrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.OpenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnCancel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnDetails = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnCancelAll = new System.Windows.Forms.ToolStripButton();
			this.tsBottom = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.ProgressLable = new System.Windows.Forms.ToolStripStatusLabel();
			this.TaskImageList = new System.Windows.Forms.ImageList(this.components);
			this.lvTasks = new System.Windows.Forms.ListView();
			this.chStatus = new System.Windows.Forms.ColumnHeader();
			this.chCompletion = new System.Windows.Forms.ColumnHeader();
			this.chDetails = new System.Windows.Forms.ColumnHeader();
			this.chRepType = new System.Windows.Forms.ColumnHeader();
			this.chVMRFileName = new System.Windows.Forms.ColumnHeader();
			this.chDate = new System.Windows.Forms.ColumnHeader();
			this.TaskMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.msMenu.SuspendLayout();
			this.TrayMenu.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.tsBottom.SuspendLayout();
			this.TaskMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// msMenu
			// 
			this.msMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.miFile,
				this.miView,
				this.miTools,
				this.miHelp});
			this.msMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.msMenu.Location = new System.Drawing.Point(0, 0);
			this.msMenu.Name = "msMenu";
			this.msMenu.Size = new System.Drawing.Size(903, 24);
			this.msMenu.TabIndex = 0;
			// 
			// miFile
			// 
			this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.miOpen,
				this.recentFilesMenuItem,
				this.toolStripSeparator4,
				this.miExit});
			this.miFile.Name = "miFile";
			this.miFile.Size = new System.Drawing.Size(37, 20);
			this.miFile.Text = "&File";
			this.miFile.DropDownOpening += new System.EventHandler(this.miFile_DropDownOpening);
			// 
			// miOpen
			// 
			this.miOpen.Name = "miOpen";
			this.miOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.miOpen.Size = new System.Drawing.Size(155, 22);
			this.miOpen.Text = "&Open...";
			this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
			// 
			// recentFilesMenuItem
			// 
			this.recentFilesMenuItem.Name = "recentFilesMenuItem";
			this.recentFilesMenuItem.Size = new System.Drawing.Size(155, 22);
			this.recentFilesMenuItem.Text = "Recent Files";
			this.recentFilesMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.recentFilesMenuItem_DropDownItemClicked);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(152, 6);
			// 
			// miExit
			// 
			this.miExit.Name = "miExit";
			this.miExit.Size = new System.Drawing.Size(155, 22);
			this.miExit.Text = "E&xit";
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// miView
			// 
			this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.detailsToolStripMenuItem1,
				this.miStatusBar});
			this.miView.Name = "miView";
			this.miView.Size = new System.Drawing.Size(44, 20);
			this.miView.Text = "&View";
			// 
			// detailsToolStripMenuItem1
			// 
			this.detailsToolStripMenuItem1.Image = global::ReportViewer.Properties.Resources.details;
			this.detailsToolStripMenuItem1.Name = "detailsToolStripMenuItem1";
			this.detailsToolStripMenuItem1.Size = new System.Drawing.Size(126, 22);
			this.detailsToolStripMenuItem1.Text = "&Details";
			this.detailsToolStripMenuItem1.Paint += new System.Windows.Forms.PaintEventHandler(this.detailsToolStripMenuItem1_Paint);
			this.detailsToolStripMenuItem1.Click += new System.EventHandler(this.btnDetails_Click);
			// 
			// miStatusBar
			// 
			this.miStatusBar.Checked = true;
			this.miStatusBar.CheckOnClick = true;
			this.miStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.miStatusBar.Name = "miStatusBar";
			this.miStatusBar.Size = new System.Drawing.Size(126, 22);
			this.miStatusBar.Text = "Status Bar";
			this.miStatusBar.Click += new System.EventHandler(this.miStatusBar_Click);
			// 
			// miTools
			// 
			this.miTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.miOptions});
			this.miTools.Name = "miTools";
			this.miTools.Size = new System.Drawing.Size(48, 20);
			this.miTools.Text = "&Tools";
			// 
			// miOptions
			// 
			this.miOptions.Name = "miOptions";
			this.miOptions.Size = new System.Drawing.Size(125, 22);
			this.miOptions.Text = "&Options...";
			this.miOptions.Click += new System.EventHandler(this.miOptions_Click);
			// 
			// miHelp
			// 
			this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.miAbout});
			this.miHelp.Name = "miHelp";
			this.miHelp.Size = new System.Drawing.Size(44, 20);
			this.miHelp.Text = "&Help";
			// 
			// miAbout
			// 
			this.miAbout.Name = "miAbout";
			this.miAbout.Size = new System.Drawing.Size(183, 22);
			this.miAbout.Text = "&About Report Viewer";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// progressBarToolStripMenuItem
			// 
			this.progressBarToolStripMenuItem.Name = "progressBarToolStripMenuItem";
			this.progressBarToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// RepViewerNotification
			// 
			this.RepViewerNotification.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.RepViewerNotification.BalloonTipText = "Generating reports...";
			this.RepViewerNotification.BalloonTipTitle = "DalvaTra";
			this.RepViewerNotification.ContextMenuStrip = this.TrayMenu;
			this.RepViewerNotification.Icon = ((System.Drawing.Icon)(resources.GetObject("RepViewerNotification.Icon")));
			this.RepViewerNotification.Text = "DalvaTra";
			this.RepViewerNotification.Visible = true;
			this.RepViewerNotification.BalloonTipClicked += new System.EventHandler(this.RepViewerNotifycation_BalloonTipClicked);
			this.RepViewerNotification.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RepViewerNotifycation_MouseClick);
			// 
			// TrayMenu
			// 
			this.TrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.OpenToolStripMenuItem1,
				this.toolStripSeparator3,
				this.exitToolStripMenuItem});
			this.TrayMenu.Name = "TrayMenu";
			this.TrayMenu.Size = new System.Drawing.Size(104, 54);
			// 
			// OpenToolStripMenuItem1
			// 
			this.OpenToolStripMenuItem1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.OpenToolStripMenuItem1.Name = "OpenToolStripMenuItem1";
			this.OpenToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
			this.OpenToolStripMenuItem1.Text = "Open";
			this.OpenToolStripMenuItem1.Click += new System.EventHandler(this.OpenToolStripMenuItem1_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(100, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnCancel,
				this.btnCancelAll,
				this.toolStripSeparator1,
				this.btnDetails,
				this.toolStripSeparator2});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(903, 38);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnCancel
			// 
			this.btnCancel.Enabled = false;
			this.btnCancel.Image = global::ReportViewer.Properties.Resources.cancel;
			this.btnCancel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(47, 35);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
			// 
			// btnDetails
			// 
			this.btnDetails.Enabled = false;
			this.btnDetails.Image = global::ReportViewer.Properties.Resources.details;
			this.btnDetails.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.Size = new System.Drawing.Size(46, 35);
			this.btnDetails.Text = "&Details";
			this.btnDetails.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
			// 
			// btnCancelAll
			// 
			this.btnCancelAll.Enabled = false;
			this.btnCancelAll.Image = global::ReportViewer.Properties.Resources.cancel;
			this.btnCancelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCancelAll.Name = "btnCancelAll";
			this.btnCancelAll.Size = new System.Drawing.Size(64, 35);
			this.btnCancelAll.Text = "Cancel All";
			this.btnCancelAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
			// 
			// tsBottom
			// 
			this.tsBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.lblStatus,
				this.ProgressLable});
			this.tsBottom.Location = new System.Drawing.Point(0, 446);
			this.tsBottom.Name = "tsBottom";
			this.tsBottom.Size = new System.Drawing.Size(903, 22);
			this.tsBottom.TabIndex = 2;
			this.tsBottom.Text = "statusStrip1";
			// 
			// lblStatus
			// 
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(39, 17);
			this.lblStatus.Text = "Ready";
			// 
			// ProgressLable
			// 
			this.ProgressLable.Name = "ProgressLable";
			this.ProgressLable.Size = new System.Drawing.Size(0, 17);
			// 
			// TaskImageList
			// 
			this.TaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TaskImageList.ImageStream")));
			this.TaskImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.TaskImageList.Images.SetKeyName(0, "status_pending.png");
			this.TaskImageList.Images.SetKeyName(1, "status_inProgress.png");
			this.TaskImageList.Images.SetKeyName(2, "status_complete.png");
			this.TaskImageList.Images.SetKeyName(3, "status_warning.png");
			this.TaskImageList.Images.SetKeyName(4, "status_error.png");
			// 
			// lvTasks
			// 
			this.lvTasks.AllowDrop = true;
			this.lvTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.chStatus,
				this.chCompletion,
				this.chDetails,
				this.chRepType,
				this.chVMRFileName,
				this.chDate});
			this.lvTasks.ContextMenuStrip = this.TaskMenu;
			this.lvTasks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvTasks.FullRowSelect = true;
			this.lvTasks.HideSelection = false;
			this.lvTasks.Location = new System.Drawing.Point(0, 62);
			this.lvTasks.MultiSelect = false;
			this.lvTasks.Name = "lvTasks";
			this.lvTasks.ShowItemToolTips = true;
			this.lvTasks.Size = new System.Drawing.Size(903, 384);
			this.lvTasks.SmallImageList = this.TaskImageList;
			this.lvTasks.TabIndex = 3;
			this.lvTasks.UseCompatibleStateImageBehavior = false;
			this.lvTasks.View = System.Windows.Forms.View.Details;
			this.lvTasks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvTasks_MouseDoubleClick);
			this.lvTasks.SelectedIndexChanged += new System.EventHandler(this.lvTasks_SelectedIndexChanged);
			this.lvTasks.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvTasks_DragDrop);
			this.lvTasks.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvTasks_ColumnClick);
			this.lvTasks.DragOver += new System.Windows.Forms.DragEventHandler(this.lvTasks_DragOver);
			// 
			// chStatus
			// 
			this.chStatus.Text = "Status";
			this.chStatus.Width = 86;
			// 
			// chCompletion
			// 
			this.chCompletion.Text = "Progress";
			this.chCompletion.Width = 71;
			// 
			// chDetails
			// 
			this.chDetails.Text = "Details";
			this.chDetails.Width = 240;
			// 
			// chRepType
			// 
			this.chRepType.Text = "Report type";
			this.chRepType.Width = 110;
			// 
			// chVMRFileName
			// 
			this.chVMRFileName.Text = "File name";
			this.chVMRFileName.Width = 260;
			// 
			// chDate
			// 
			this.chDate.Text = "Date";
			this.chDate.Width = 128;
			// 
			// TaskMenu
			// 
			this.TaskMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.cancelToolStripMenuItem,
				this.detailsToolStripMenuItem});
			this.TaskMenu.Name = "TaskMenu";
			this.TaskMenu.Size = new System.Drawing.Size(111, 48);
			// 
			// cancelToolStripMenuItem
			// 
			this.cancelToolStripMenuItem.Image = global::ReportViewer.Properties.Resources.cancel;
			this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
			this.cancelToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
			this.cancelToolStripMenuItem.Text = "&Cancel";
			this.cancelToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.cancelToolStripMenuItem_Paint);
			this.cancelToolStripMenuItem.Click += new System.EventHandler(this.cancelToolStripMenuItem_Click);
			// 
			// detailsToolStripMenuItem
			// 
			this.detailsToolStripMenuItem.Image = global::ReportViewer.Properties.Resources.details;
			this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
			this.detailsToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
			this.detailsToolStripMenuItem.Text = "&Details";
			this.detailsToolStripMenuItem.Paint += new System.Windows.Forms.PaintEventHandler(this.detailsToolStripMenuItem_Paint);
			this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(903, 468);
			this.Controls.Add(this.lvTasks);
			this.Controls.Add(this.tsBottom);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.msMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.msMenu;
			this.Name = "MainForm";
			this.Text = "DalvaTra";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.msMenu.ResumeLayout(false);
			this.msMenu.PerformLayout();
			this.TrayMenu.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tsBottom.ResumeLayout(false);
			this.tsBottom.PerformLayout();
			this.TaskMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
