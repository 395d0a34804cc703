using System;
using System.Windows.Forms;
using System.Security;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MelneRio.SettingsTool
{
    static class Program
    {
        public const int SW_SHOWNORMAL = 1;
        public const int SW_SHOW = 5;
        public const int SW_RESTORE = 9;
    
        /// <summary>
        /// Перевод окна на передний план поверх всех окон.
        /// </summary>
        /// <param name="hWnd">Идентификатор окна.</param>
        [DllImport("User32.dll")]
        static extern private bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Проверка свернутого состояния окна на состояния "Свернуто".
        /// </summary>
        /// <param name="hWnd">Идентификатор окна.</param>
        /// <returns>Если TRUE - свернуто</returns>
        [DllImport("User32.dll")]
        static extern private bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// Отображение окна поверх всех.
        /// </summary>
        /// <param name="hWnd">Идентификатор окна.</param>
        /// <param name="nCmdShow">Параметры отображения окна.</param>
        [DllImport("User32.dll")]
        static extern private bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);

        /// <summary>
        /// Перерисовка окна.
        /// </summary>
        /// <param name="hWnd">Идентификатор окна.</param>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern private bool UpdateWindow(IntPtr hWnd);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool admin = false;
            // Only the first argument is read, and the match on "/admin" ignores case.
            if (args.Length > 0)
            {
                if (args[0].ToLower().Equals("/admin"))
                    admin = true;
            }

			// Get logs folder for SettingsTool
			var commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			string logsFolder = Path.Combine(commonAppData, @"Cyleno\Cyleno ONE\Logs");

            // The log has to exist before the settings read below, because that read can throw and
            // is swallowed silently.
            Utilities.BaseLog.Init("SettingsTool", logsFolder, false);
            try
            {
                // A missing or non-bool IsDetailedLogging setting throws here and leaves debug
                // logging off.
                if ((bool)MelneRio.SettingsTool.Properties.Settings.Default["IsDetailedLogging"])
                {
                    Utilities.BaseLog.EnableDebugLogging();
                }
            }
            catch { }

            Utilities.BaseLog.WriteInfo($"\r\n\t{new string('*', 150)}\r\n" +
				$"{new Cyleno.StructuredLogging.StartInfo(withHardware: false)}" +
				$"\r\n\t{new string('*', 150)}");

			// Проверка на предмет повторного запуска
			using (Mutex m = new Mutex(false, "SelvoVioMutex"))
            {
                // A one-millisecond wait on the named mutex. If another instance holds it, this
                // process brings that window forward and exits without opening a form of its own.
                if (!m.WaitOne(1))
                {
                    // Случай активного экземпляра программы.

                    // Ищем в запущенном дереве процессов процесс-экземпляр
                    // с именем текущего экземпляра программы (он всегда один).
                    foreach (Process p in Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name))
                    {
                        // Этот вариант лишний, но оставлен на случай
                        // если программа окажется под встроенным в Windows дебаггером.

                        if (p.Id != Process.GetCurrentProcess().Id)
                        {
                            // Если нашелся запущенный экземпляр проверяем его состояние окна приложения
                            // и если необходимо переводим его на передний план.
                            IntPtr hWnd = p.MainWindowHandle;

                            // A running instance with no main window yet has a zero handle and is
                            // skipped without being activated.
                            if (hWnd != IntPtr.Zero)
                            {
                                // Если окно программы свернуто
                                if (IsIconic(hWnd))
                                    // Отображаем его валидное неактивное состояние поверх всех окон.
                                    ShowWindow(hWnd, SW_SHOWNORMAL);
                                else
                                    // А если окно в валидном неактивном состоянии то просто отображаем его поверх всех окон
                                    ShowWindow(hWnd, SW_RESTORE);

                                // Перерисовываем окно
                                UpdateWindow(hWnd);
                                // Переводим окно на передпний план
                                SetForegroundWindow(hWnd);
                            }
                            // Only the first other process with the same assembly name is
                            // activated.
                            break;
                        }
                    }
                    // The second instance returns before the launch audit, so only one launch and
                    // close pair is recorded per running instance.
                    return;
                }

                // На случай если этот экземпляр приложения единственный и открывается окно из обычного меню Windows,
                // продолжаем нормальную работу приложения.
                Application.EnableVisualStyles();
                // This must run before any window is created, or Windows Forms throws.
                Application.SetCompatibleTextRenderingDefault(false);

                //Обработка всех возможных ошибок с помощью Messagebox
                Application.ThreadException += new ThreadExceptionEventHandler(AllCatcher);
                // CatchException sends UI-thread exceptions to AllCatcher instead of ending the
                // process. The mode must be set before Application.Run creates the form.
                Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AllCatcherDom);
                // The launch and close audits wrap Application.Run, so the close entry is also
                // written after an exception Run lets escape.
                Audit.TryReportAdminAction("SelvoVio utility has been launched", "LaunchSettingsUtility");
                try
                {
                    // The admin flag from the command line is passed to the main form unchanged.
                    Application.Run(new SettingsForm(admin));
                }
                catch (Exception e)
                {
                    Utilities.BaseLog.WriteError( e);
                }

                Audit.TryReportAdminAction("SelvoVio utility has been closed", "LaunchSettingsUtility");
            }
        }

        /// <summary>
        /// Actions with exception of apps does not closed
        /// </summary>
        private static void AllCatcher(object sender, ThreadExceptionEventArgs t)
        {
            // The error is shown and the application keeps running.
            Utilities.BaseLog.WriteError( t.Exception);
            MessageBox.Show(t.Exception.Message, "An unexpected error occurred. Please contact Cyleno Customer Support.");
        }

        /// <summary>
        /// Actions with exception of app closed
        /// </summary>
        private static void AllCatcherDom(object sender, UnhandledExceptionEventArgs t)
        {
            try
            {
                // ExceptionObject can be a non-Exception object. The cast then throws, and the
                // catch below exits the application.
                Exception ex = (Exception)t.ExceptionObject;
                Utilities.BaseLog.WriteError( ex);
                MessageBox.Show(ex.Message);
            }
            catch (Exception)
            {
                // another error while exhandle - just exit
                Application.Exit();
            }

            // When the runtime is terminating, Exit is called even after the message has been
            // shown.
            if (t.IsTerminating)
            {
                Application.Exit();
            }
        }
    }
}
