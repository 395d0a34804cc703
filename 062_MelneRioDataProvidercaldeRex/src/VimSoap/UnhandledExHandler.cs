/*
 * Logs exceptions nothing else caught in the current application domain, through the log given to
 * the first Init call.
 */
using System;

namespace MelneRio.DataProvider.caldeRex.VimSoap;

internal class UnhandledExHandler
{
    private static UnhandledExHandler m_Instance = null;

    private static readonly object m_CreateLock = new object();

    private Log m_Log = null;

    private UnhandledExHandler()
    {
    }

    ~UnhandledExHandler()
    {
        try
        {
            AppDomain.CurrentDomain.UnhandledException -= MyHandler;
        }
        catch
        {
        }
    }

    /// <summary>
    /// The lock and null check let only one call register the handler; later calls change nothing,
    /// even with another log.
    /// </summary>
    public static void Init(Log i_Log)
    {
        if (i_Log == null)
        {
            throw new ArgumentNullException("i_Log");
        }
        lock (m_CreateLock)
        {
            try
            {
                if (m_Instance == null)
                {
                    m_Instance = new UnhandledExHandler();
                    m_Instance.m_Log = i_Log;
                    m_Instance.m_Log.Info("Adding exception handler");
                    AppDomain.CurrentDomain.UnhandledException += MyHandler;
                }
            }
            catch (Exception e)
            {
                i_Log.Error(e, "Failed to add exception handler");
            }
        }
    }

    /// <summary>
    /// Does nothing until Init has stored an instance.
    /// </summary>
    private static void MyHandler(object sender, UnhandledExceptionEventArgs args)
    {
        if (m_Instance == null)
        {
            return;
        }
        // ExceptionObject is typed as object and need not derive from Exception, so that case gets
        // a plain message.
        if (args.ExceptionObject is Exception e)
        {
            m_Instance.m_Log.Error(e, "Unhandled exception");
        }
        else
        {
            m_Instance.m_Log.Error("Unhandled exception. Error info is not available");
        }
    }
}
