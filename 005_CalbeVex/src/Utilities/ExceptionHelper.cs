/*
 * Turns an exception into a multi-line text report for BaseLog's exception overloads. The static
 * constructor gathers machine, user, network and entry-assembly facts once per application domain.
 * Each instance builds its Details string at construction: those facts first, then a walk over the
 * exception and its inner exceptions with a per-frame stack trace for each. The static API sorts
 * exception types into programming errors and critical runtime failures. Most lookups are wrapped
 * in try/catch, so a failing read produces text instead of an exception.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Principal;
using System.Text;

namespace Utilities
{
    public class ExceptionHelper
    {
        /// <summary>
        /// Filled once by the static constructor, so every report in the process shows the same
        /// values and the IP address is not resolved again for each exception.
        /// </summary>
        protected static readonly string machineName;
        protected static readonly string ipAddress;
        protected static readonly string currentUser;
        protected static readonly string appDomain;
        protected static readonly string codeBase;
        protected static readonly string fullName;
        protected static readonly string version;
        protected static readonly string assemblyFileTime;

        private Exception exception;
        protected const string defaultMore = "No further information is available. If the problem persists, contact (contact).";
        protected string moreDetails = string.Empty;

        public Exception Exception
        {
            get { return exception; }
        }

        public string Details
        {
            get { return moreDetails; }
        }

        static ExceptionHelper()
        {
            // Runs once, before the first ExceptionHelper is created. Each helper catches its own
            // failures and returns text, so these lookups do not make the type initializer throw.
            machineName = GetMachineName();
            ipAddress = GetCurrentIP();
            currentUser = GetUserIdentity();
            appDomain = GetAppDomain();

            Assembly assembly = null;
            try
            {
                assembly = Assembly.GetEntryAssembly();
                // The entry assembly is null in some hosts, and the assembly containing this class
                // is then used instead.
                if (assembly == null)
                {
                    assembly = Assembly.GetExecutingAssembly();
                }
            }
            catch { }

            codeBase = GetCodeBase(assembly);
            fullName = GetFullName(assembly);
            version = GetVersion(assembly);
            assemblyFileTime = GetAssemblyFileTime(assembly);
        }

        public ExceptionHelper(Exception ex)
        {
			// A null exception leaves Exception null and sets Details to defaultMore.
			if (ex == null)
			{
				moreDetails = defaultMore;
				return;
			}
            exception = ex;
            // BaseLog.LogSecureData is read here at construction, so changing it later does not
            // alter a helper that was already built.
            moreDetails = ExceptionToString(exception, BaseLog.LogSecureData);
        }

        protected string GetSystemInfo(bool logSecureData)
        {
            StringBuilder stringBuilder = new StringBuilder();
            //! Some basic information:
            stringBuilder.Append("Basic technical information follows: " + Environment.NewLine);
            stringBuilder.Append("---" + Environment.NewLine);
            stringBuilder.Append("Date and Time:         "); stringBuilder.Append(DateTime.Now); stringBuilder.Append(Environment.NewLine);
            // When logSecureData is false, these labels are followed by the literal text
            // "machineName", "ipAddress" or "currentUser" instead of the real value.
            stringBuilder.Append("Machine Name:          "); stringBuilder.Append(logSecureData ? machineName : "machineName");stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("IP Address:            "); stringBuilder.Append(logSecureData ? ipAddress : "ipAddress"); stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("Current User:          "); stringBuilder.Append(logSecureData ? currentUser : "currentUser"); stringBuilder.Append(Environment.NewLine);

            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("Application Domain:    "); stringBuilder.Append(appDomain); stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("Assembly Codebase:     "); stringBuilder.Append(codeBase); stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("Assembly Full Name:    "); stringBuilder.Append(fullName); stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("Assembly Version:      "); stringBuilder.Append(version); stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("Assembly Build Date:   "); stringBuilder.Append(assemblyFileTime); stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(Environment.NewLine);
            return stringBuilder.ToString();
        }

        protected static string GetCurrentIP()
        {
            string ipAddress;
            try
            {
                // Uses the first address the local host name resolves to, which may be IPv4 or
                // IPv6. Any failure, including an empty address list, yields the loopback address.
                ipAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();
            }
            catch
            {
                ipAddress = "127.0.0.1";
            }

            return ipAddress;
        }

        protected static string GetUserIdentity()
        {
            string result = string.Empty;
            result = GetCurrentWindowsIdentity();
            if (result.Length == 0)
            {
                result = GetCurrentEnvironmentIdentity();
            }
            return result;
        }

        protected static string GetCurrentWindowsIdentity()
        {
            string result = string.Empty;
            try
            {
                result = WindowsIdentity.GetCurrent().Name;
            }
            catch
            {
            }
            return result;
        }

        protected static string GetCurrentEnvironmentIdentity()
        {
            string result = string.Empty;
            try
            {
                result = Environment.UserDomainName + "\\" + Environment.UserName;
            }
            catch
            {
            }
            return result;
        }

        protected static string GetAssemblyFileTime(Assembly assembly)
        {
            try
            {
                // Reports the file's last-write time as the build date. A failure, such as a null
                // assembly or an empty Location, gives the text of DateTime.MaxValue instead.
                var fileTime = File.GetLastWriteTime(assembly.Location);
                return (fileTime.ToString());
            }
            catch
            {
                return (DateTime.MaxValue.ToString());
            }
        }

        protected string GetEnhancedStackTrace(StackTrace stackTrace)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            sb.Append("---- Stack Trace ----");
            sb.Append(Environment.NewLine);

            if (stackTrace == null)
            {
                sb.Append("Stack Trace is empty");
            }
            else
            {
                // Frames are rendered in stack order, frame 0 first, each one by
                // StackFrameToString.
                for (int i = 0; i < stackTrace.FrameCount; i++)
                {
                    StackFrame frame = stackTrace.GetFrame(i);
                    MethodBase method = frame.GetMethod();
                    sb.Append(StackFrameToString(frame));
                }
            }

            sb.Append(Environment.NewLine);
            return sb.ToString();
        }

        protected string ExceptionToString(Exception exception, bool logSecureData)
        {
            if (exception == null) return string.Empty;

            StringBuilder sb = new StringBuilder();

            // The system information appears once at the top, not once per inner exception.
            sb.Append(GetSystemInfo(logSecureData));

            while (exception != null)
            {
                sb.Append("Exception Source:      ");
                // Each property is read inside its own try, so a getter that throws writes its own
                // message in place of the value and the report goes on.
                try
                {
                    sb.Append(exception.Source);
                }
                catch (Exception ex) { sb.Append(ex.Message); }
                sb.Append(Environment.NewLine);

                sb.Append("Exception Type:        ");
                try
                {
                    sb.Append(exception.GetType().FullName);
                }
                catch (Exception ex) { sb.Append(ex.Message); }
                sb.Append(Environment.NewLine);

                sb.Append("Exception Message:     ");
                try
                {
                    sb.Append(exception.Message);
                }
                catch (Exception ex) { sb.Append(ex.Message); }
                sb.Append(Environment.NewLine);

              
                // TargetSite is null for an exception that was created but never thrown, and the
                // line is then left out.
                if (exception.TargetSite != null && exception.TargetSite.Name != null)
                {
                    sb.Append("Exception Target Site: ");
                    try
                    {
                        sb.Append(exception.TargetSite.Name);
                    }
                    catch (Exception ex) { sb.Append(ex.Message); }
                    sb.Append(Environment.NewLine);
                }

                try
                {
                    // Passing true requests file, line and column data, which is present only when
                    // debug symbols are available.
                    StackTrace stackTrace = new StackTrace(exception, true);
                    sb.Append(GetEnhancedStackTrace(stackTrace));
                }
                catch (Exception)
                {
                    sb.Append("Failed getting stack trace.");
                }

                sb.Append(Environment.NewLine);

                // Walks the InnerException chain, outermost first. Each level repeats the Source,
                // Type, Message and stack sections under an "Inner Exception:" header.
                exception = exception.InnerException;

                if (exception != null)
                {
                    sb.Append("Inner Exception:");
                    sb.Append(Environment.NewLine);
                }
            }
            return sb.ToString();
        }

        protected string StackFrameToString(StackFrame stackFrame)
        {
            StringBuilder sb = new StringBuilder();

            MemberInfo member = stackFrame.GetMethod();
            sb.Append("   ");
            // A frame whose method has no declaring type throws here. ExceptionToString catches
            // that and writes "Failed getting stack trace." for that exception.
            sb.Append(member.DeclaringType.Namespace);
            sb.Append(".");
            sb.Append(member.DeclaringType.Name);
            sb.Append(".");
            sb.Append(member.Name);

            // Parameters are listed as type name and parameter name, for example "(String path,
            // Int32 count)".
            ParameterInfo[] parameters = stackFrame.GetMethod().GetParameters();
            sb.Append("(");
            for (int j = 0; j < parameters.Length; j++)
            {
                if (j > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(parameters[j].ParameterType.Name);
                sb.Append(" ");
                sb.Append(parameters[j].Name);
            }
            sb.Append(")");
            sb.Append(Environment.NewLine);

            sb.Append("       ");
            // Without symbol file data, the line shows the file name of the assembly that contains
            // ExceptionHelper, not the frame's own assembly, followed by the native offset.
            if (stackFrame.GetFileName() == null || stackFrame.GetFileName().Length == 0)
            {
                sb.Append(Path.GetFileName(Assembly.GetExecutingAssembly().Location));

                //! print native offset of the error
                sb.Append(": N ");
                // The format pads to at least five digits, so offset 42 prints as "00042".
                sb.Append(String.Format("{0:#00000}", stackFrame.GetNativeOffset()));
            }
            else
            {
                sb.Append(Path.GetFileName(stackFrame.GetFileName()));
                sb.Append(": line ");
                sb.Append(String.Format("{0:#0000}", stackFrame.GetFileLineNumber()));
                sb.Append(", col ");
                sb.Append(String.Format("{0:#00}", stackFrame.GetFileColumnNumber()));
                // The IL offset is added only when the runtime knows it.
                if (stackFrame.GetILOffset() != StackFrame.OFFSET_UNKNOWN)
                {
                    sb.Append(", IL ");
                    sb.Append(String.Format("{0:#0000}", stackFrame.GetILOffset()));
                }
            }
            sb.Append(Environment.NewLine);

            return sb.ToString();
        }

        protected static string GetMachineName() { try { return Environment.MachineName; } catch (Exception ex) { return (ex.Message); } }
        protected static string GetAppDomain() { try { return AppDomain.CurrentDomain.FriendlyName; } catch (Exception ex) { return (ex.Message); } }
        /// <summary>
        /// The assembly can be null when the static constructor found none, and an empty string is
        /// recorded then.
        /// </summary>
        protected static string GetCodeBase(Assembly assembly) { try { return assembly == null ? string.Empty : assembly.Location; } catch (Exception ex) { return (ex.Message); } }
        protected static string GetFullName(Assembly assembly) { try { return assembly == null ? string.Empty : assembly.FullName; } catch (Exception ex) { return (ex.Message); } }
        protected static string GetVersion(Assembly assembly) { try { return assembly == null ? string.Empty : assembly.GetName().Version.ToString(); } catch (Exception ex) { return (ex.Message); } }
       
        #region Static API

        public static bool IsCodeBugException(Exception ex)
        {
            // The is test also matches subclasses. ArgumentNullException,
            // ArgumentOutOfRangeException and DivideByZeroException are already covered by their
            // base classes, and ObjectDisposedException counts through InvalidOperationException.
            if (ex is InvalidCastException || ex is NullReferenceException || ex is IndexOutOfRangeException ||
                ex is ArgumentException    || ex is ArgumentNullException  || ex is ArgumentOutOfRangeException ||
                ex is ArithmeticException  || ex is DivideByZeroException  || ex is ArrayTypeMismatchException ||
                ex is InvalidOperationException)
            {
                return true;
            }

            if (ex is FormatException)
            {
                return true;
            }

            return false;
        }

        public static bool IsCriticalException(Exception ex)
        {
            if (ex is OutOfMemoryException || ex is AppDomainUnloadedException || ex is BadImageFormatException ||
                ex is CannotUnloadAppDomainException || ex is InvalidProgramException || ex is System.Threading.ThreadAbortException)
            {
                return true;
            }

            return false;
        }

        public static bool IsNeedToTraceException(Exception ex)
        {
            // True for any exception that matches either list.
            return IsCriticalException(ex) || IsCodeBugException(ex);
        }
        #endregion
    }
}
