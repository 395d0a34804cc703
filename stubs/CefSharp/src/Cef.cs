// Stand-in for the CefSharp browser engine: process-wide settings and start-up.
using System.Collections.Generic;

namespace CefSharp
{
    public static class Cef
    {
        internal static OffScreen.CefSettings Settings { get; private set; } = new OffScreen.CefSettings();

        /// <summary>
        /// Keeps the settings for the browsers created afterwards; each browser starts its own headless
        /// Chromium with the settings' command-line switches.
        /// </summary>
        public static bool Initialize(OffScreen.CefSettings settings)
        {
            Settings = settings;
            return true;
        }
    }

    public static class CefSharpSettings
    {
        /// <summary>
        /// When set, each browser's Chromium is ended when this process exits.
        /// </summary>
        public static bool SubprocessExitIfParentProcessClosed { get; set; }
    }

    public class BrowserSettings
    {
        public BrowserSettings(bool autoDispose)
        {
        }

        /// <summary>
        /// Local storage is on in Chromium unless switched off.
        /// </summary>
        public CefState LocalStorage { get; set; }
    }

    public class RequestContextSettings
    {
    }

    /// <summary>
    /// Each browser runs in a profile of its own (a new temporary folder), so every request context is a
    /// fresh one.
    /// </summary>
    public class RequestContext
    {
        public RequestContext(RequestContextSettings settings)
        {
        }
    }

    public enum CefState
    {
        Default = 0,
        Enabled = 1,
        Disabled = 2,
    }

    public enum LogSeverity
    {
        Default = 0,
        Disable = 99,
    }

    /// <summary>
    /// Chromium's network error numbers; a failed navigation's "net::ERR_NAME" maps to the member of that
    /// name, any other to Failed.
    /// </summary>
    public enum CefErrorCode
    {
        None = 0,
        Failed = -2,
        TimedOut = -7,
        AccessDenied = -10,
        ConnectionRefused = -102,
        ConnectionFailed = -104,
        AddressInvalid = -108,
        AddressUnreachable = -109,
    }
}

namespace CefSharp.OffScreen
{
    public class CefSettings
    {
        public bool WindowlessRenderingEnabled { get; set; }

        public string CachePath { get; set; }

        public LogSeverity LogSeverity { get; set; }

        /// <summary>
        /// Passed to Chromium as --name=value, or as --name alone when the value is empty or "1".
        /// </summary>
        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
    }
}
