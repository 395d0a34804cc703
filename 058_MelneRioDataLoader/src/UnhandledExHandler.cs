/*
 * Registers one process-wide handler that logs unhandled exceptions through the logger given to
 * the first successful Init.
 */
using System;
using MelneRio.DataProvider.Api;

namespace MelneRio.DataLoader
{
    public class UnhandledExHandler
    {
        private UnhandledExHandler()
        { }
        private static UnhandledExHandler m_Instance;
        private static readonly Object m_CreateLock = new Object();
        private IBaseLogger m_Log;

        ~UnhandledExHandler()
        {
            try
            {
                AppDomain.CurrentDomain.UnhandledException -= MyHandler;
            }
            catch { }
        }

        /// <summary>
        /// A null logger throws; once an instance exists, later calls return early and their logger
        /// is not used. A failure while subscribing is logged, not thrown.
        /// </summary>
        public static void Init(IBaseLogger i_Log)
        {
            if (i_Log == null)
                throw new ArgumentNullException("i_Log");
            lock (m_CreateLock)
            {
                try
                {
                    if (m_Instance != null)
                        return;
                    m_Instance = new UnhandledExHandler();
                    m_Instance.m_Log = i_Log;
                    m_Instance.m_Log.Info("Adding exception handler");
                    AppDomain.CurrentDomain.UnhandledException += MyHandler;
                }
                catch (Exception ex)
                {
                    i_Log.Error(ex, "Failed to add exception handler");
                }
            }
        }

        /// <summary>
        /// Does nothing before Init. Logs the exception, or a fixed message when the exception
        /// object is null.
        /// </summary>
        static void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            if (m_Instance == null)
                return;
            Exception e = (Exception)args.ExceptionObject;
            if (e != null)
            {
                m_Instance.m_Log.Error(e, "Unhandled exception");
            }
            else
            {
                m_Instance.m_Log.Error("Unhandled exception. Error info is not available");
            }
        }
    }
}
