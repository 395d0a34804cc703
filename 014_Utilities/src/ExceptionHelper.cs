/*
 * Builds a plain-text report of an exception for diagnostics. The report starts with system and
 * assembly facts, then gives the source, type, message, target site and a formatted stack trace
 * for the exception and for each inner exception in turn. The static constructor gathers the
 * machine, network, user and entry-assembly facts once per AppDomain. Each instance renders the
 * whole report into Details when it is constructed, reading BaseLog.LogSecureData at that moment.
 * Most lookups catch their own failures and put text in place of the value. The static
 * Is...Exception methods classify exceptions by type, separately from the report.
 */
using System;
using System.Net;
using System.Text;
using System.Security.Principal;
using System.Reflection;
using System.Diagnostics;
using System.IO;

namespace Utilities
{
    /// <summary>
    /// The summary of an exception providing basic assembly, application and system information 
    /// which is useful in the analysis of an exception.
    /// </summary>
    public class ExceptionHelper
    {
        /// <summary>
        /// Becomes Details when the constructor receives a null exception.
        /// </summary>
        protected const string defaultMore = "No further information is available. If the problem persists, contact (contact).";

        /// <summary>
        /// These facts are captured once in the static constructor and shared by every instance, so
        /// a report shows the process state from when the type was first used, not from when the
        /// exception occurred.
        /// </summary>
        protected static readonly string machineName;
        protected static readonly string ipAddress;
        protected static readonly string currentUser;
        protected static readonly string appDomain;
        protected static readonly string codeBase;
        protected static readonly string fullName;
        protected static readonly string version;
        protected static readonly string assemblyFileTime;

        /// <summary>
        /// Stays null when the constructor receives a null exception.
        /// </summary>
        private Exception exception;

        /// <summary>
        /// Gets the exception.
        /// </summary>
		public Exception Exception
        {
            [DebuggerStepThrough()]
            get
            {
                return exception;
            }
        }

        /// <summary>
        /// Gets the details of the exception.
        /// </summary>
		public string Details
        {
            get
            {
                return moreDetails;
            }
        }
		
		/// <summary>Initializes the ExceptionHelper class.</summary>
		static ExceptionHelper() 
		{

			// Each getter catches its own failures, so one failing lookup does not stop the others
			// from running.
			machineName = GetMachineName();
			ipAddress = GetCurrentIP();
			currentUser = GetUserIdentity();
			appDomain = GetAppDomain();			
			//We have to use entry assembly beacuase if Browser is on hand - it would have browsers executable instead of ours
			Assembly entryAssembly = null;
			try
			{
				// GetEntryAssembly returns null when the entry point is unmanaged code, and the
				// assembly running this code is used instead. If either call throws, entryAssembly
				// stays null: the getters below then return empty text, and GetAssemblyFileTime
				// falls into its catch.
				entryAssembly = Assembly.GetEntryAssembly();
				if (entryAssembly == null)
				{
					entryAssembly = Assembly.GetExecutingAssembly();
				}
			}
            catch
            {
            }
			codeBase = GetCodeBase(entryAssembly);
			fullName = GetFullName(entryAssembly);
			version = GetVersion(entryAssembly);
			assemblyFileTime = GetAssemblyFileTime(entryAssembly);			
		}
	

		/// <summary>Constructs ExceptionHelper object from a .NET Exception object.</summary>
		/// <param name="ex">An exception, or the first in a chain of exceptions.</param>
		/// <returns>An ExceptionHelper class.</returns>
        protected string moreDetails = string.Empty;
        /// <summary>
        /// A null exception gives the fixed default text and leaves Exception null. Otherwise the
        /// report is built right away, so LogSecureData must be set before construction to have an
        /// effect.
        /// </summary>
        public ExceptionHelper(Exception ex)
        {
            if (ex == null)
            {
                this.moreDetails = defaultMore;
                return;
            }

            exception = ex;
            this.moreDetails = ExceptionToString(exception, BaseLog.LogSecureData);
        }

                /// <summary>Describes the system information in detail.</summary>
		/// <returns>The basic system information.</returns>
        protected string GetSystemInfo(bool logSecureData)
        {	
            StringBuilder emsg = new StringBuilder();

            emsg.Append("Basic technical information follows: " + Environment.NewLine);
            emsg.Append("---" + Environment.NewLine);

            emsg.Append("Date and Time:         ");
			// This is the local time at which the report is built, not the time of the exception.
			emsg.Append(DateTime.Now);
			emsg.Append(Environment.NewLine);

            emsg.Append("Machine Name:          ");
            // When logSecureData is false, the fixed label text is written in place of the real
            // machine name; the IP address and user lines below work the same way.
            emsg.Append(logSecureData ? machineName : "machineName");
            emsg.Append(Environment.NewLine);

			emsg.Append("IP Address:            ");
            emsg.Append(logSecureData ? ipAddress : "ipAddress");
            emsg.Append(Environment.NewLine);

            emsg.Append("Current User:          ");
            emsg.Append(logSecureData ? currentUser : "currentUser");
            emsg.Append(Environment.NewLine);

            emsg.Append(Environment.NewLine);
            emsg.Append("Application Domain:    ");
            emsg.Append(appDomain);
            emsg.Append(Environment.NewLine);
			
			emsg.Append("Assembly Codebase:     ");
			emsg.Append(codeBase);
			emsg.Append(Environment.NewLine);

			emsg.Append("Assembly Full Name:    ");
			emsg.Append(fullName);
			emsg.Append(Environment.NewLine);

			emsg.Append("Assembly Version:      ");
			emsg.Append(version);
			emsg.Append(Environment.NewLine);
			
			emsg.Append("Assembly Build Date:   ");
			emsg.Append(assemblyFileTime);
			emsg.Append(Environment.NewLine);

            emsg.Append(Environment.NewLine);

            return emsg.ToString();
        }

        protected static string GetCurrentIP()
        {
            try
            {
                IPHostEntry ipEntry = Dns.GetHostEntry(Dns.GetHostName());
                // Takes the first address that DNS returns for this host, which may be IPv4 or
                // IPv6. Any failure, including an empty address list, returns the loopback
                // address.
                return ipEntry.AddressList[0].ToString();
            }
            catch
            {
                return "127.0.0.1";
            }
        }

        protected static string GetUserIdentity()
        {
            string ret = String.Empty;

            // The Windows identity is tried first. An empty result, which includes a failed
            // lookup, falls back to the domain and user name from Environment.
            ret = GetCurrentWindowsIdentity();
            if (ret.Length == 0)
            {
                ret = GetCurrentEnvironmentIdentity();
            }

            return ret;
        }

        protected static string GetCurrentWindowsIdentity()
        {
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                return identity.Name;
            }
            catch
            {
                return String.Empty;
            }
        }

        protected static string GetCurrentEnvironmentIdentity()
        {
            try
            {
                return Environment.UserDomainName + "\\" +
                    Environment.UserName;
            }
            catch
            {
                return String.Empty;
            }
        }

        protected static string GetAssemblyFileTime(Assembly assembly)
        {
            try
            {
                // With a null assembly, reading Location throws; an unreadable file also lands in
                // the catch. The catch returns DateTime.MaxValue as text, so the build-date line
                // is never empty.
                DateTime time = File.GetLastWriteTime(assembly.Location);
                return time.ToString();
            }
            catch
            {
                DateTime time = DateTime.MaxValue;
                return time.ToString();
            }
        }

        protected string GetEnhancedStackTrace(StackTrace stackTrace)
        {
            StringBuilder emsg = new StringBuilder();

            emsg.Append(Environment.NewLine);
            emsg.Append("---- Stack Trace ----");
            emsg.Append(Environment.NewLine);

            if (stackTrace == null)
            {
                emsg.Append("Stack Trace is empty");
            }
            else
            {
                // Frames are written in the order StackTrace gives them, starting at frame 0, the
                // point where the exception was thrown.
                for (int i = 0; i < stackTrace.FrameCount; i++)
                {
                    StackFrame stackFrame = stackTrace.GetFrame(i);
                    MemberInfo member = stackFrame.GetMethod();
                    emsg.Append(StackFrameToString(stackFrame));
                }
            }
            emsg.Append(Environment.NewLine);

            return emsg.ToString();
        }		

		/// <summary>
		/// Writes out the system information and the details of the exception and its inner exceptions.
		/// </summary>
		/// <param name="exception">The Exception object we need to write out details for.</param>
		/// <param name="logSecureData">Whether machine name, IP address and user are written out.</param>
		/// <returns>The exception details as text.</returns>
		protected string ExceptionToString(Exception exception, bool logSecureData)
		{
			// A null exception returns an empty string, without even the system block.
			if (exception == null) return string.Empty;
			StringBuilder emsg = new StringBuilder();
			emsg.Append(GetSystemInfo(logSecureData));
			
			// Walks the InnerException chain. Each level writes the same fields, and an "Inner
			// Exception:" header separates the levels.
			while (exception != null)
			{
				emsg.Append("Exception Source:      ");
				// Each property read is wrapped, so a property that throws writes the thrown
				// message in its place and the report continues.
				try
				{
					emsg.Append(exception.Source);
				}
				catch (Exception e)
				{
                    emsg.Append(e.Message);
				}
				emsg.Append(Environment.NewLine);

				emsg.Append("Exception Type:        ");
				try
				{
					emsg.Append(exception.GetType().FullName);
				}
				catch (Exception e)
				{
                    emsg.Append(e.Message);
                }
				emsg.Append(Environment.NewLine);

				emsg.Append("Exception Message:     ");
				try
				{
					emsg.Append(exception.Message);
				}
				catch (Exception e)
				{
                    emsg.Append(e.Message);
                }
				emsg.Append(Environment.NewLine);

				// The target-site line is left out when the method is unknown, for example for an
				// exception that was created but never thrown.
				if (exception.TargetSite != null
					&& exception.TargetSite.Name != null)
				{
					emsg.Append("Exception Target Site: ");
					try
					{
						emsg.Append(exception.TargetSite.Name);
					}
					catch (Exception e)
					{
                        emsg.Append(e.Message);
                    }
					emsg.Append(Environment.NewLine);
				}

				try
				{
                    //When created with this constructor, the new instance of StackTrace captures 
                    //the stack trace at the point the corresponding exception was thrown, rather 
                    //than the point at which this constructor was called
					StackTrace stackTrace = new StackTrace (exception, true); 
					// The true argument asks for file names and line numbers, which exist only
					// when symbol files are present. Any failure while formatting frames,
					// including one from StackFrameToString, writes a fixed note instead.
					emsg.Append(GetEnhancedStackTrace(stackTrace));
				}
				catch (Exception)
				{
					emsg.Append("Failed getting stack trace.");
				}
				emsg.Append(Environment.NewLine);

				exception = exception.InnerException;
				if (exception != null)
				{
					emsg.Append("Inner Exception:");
					emsg.Append(Environment.NewLine);
				}
			}

			return emsg.ToString();
		}
		/// <summary>
		/// Describes a single stack frame.
		/// </summary>
		/// <returns>System.String</returns>
        protected string StackFrameToString(StackFrame stackFrame)
        {
            StringBuilder emsg = new StringBuilder();
            // DeclaringType can be null, for example for a dynamic method. The resulting exception
            // propagates up to the catch in ExceptionToString.
            MemberInfo member = stackFrame.GetMethod();

            emsg.Append("   ");
            emsg.Append(member.DeclaringType.Namespace);
            emsg.Append(".");
            emsg.Append(member.DeclaringType.Name);
            emsg.Append(".");
            emsg.Append(member.Name);

            // output type parameter
            ParameterInfo[] parameters = stackFrame.GetMethod().GetParameters();

            // Parameters are written as type and name pairs, e.g. (String path, Int32 count).
            emsg.Append("(");

            for (int i = 0; i < parameters.Length; i++)
            {
                if (i > 0)
                {
                    emsg.Append(", ");
                }
                emsg.Append(parameters[i].ParameterType.Name);
                emsg.Append(" ");
                emsg.Append(parameters[i].Name);
            }

            emsg.Append(")");
            emsg.Append(Environment.NewLine);
			
			emsg.Append("       ");

            // pdb file may not be available on the client
            if ((stackFrame.GetFileName() == null) || (stackFrame.GetFileName().Length == 0))
            {
                // Without file information, the line shows the file name from the executing
                // assembly's code base and the native offset padded to at least five digits; for
                // example, 42 gives 00042.
                emsg.Append(Path.GetFileName(Assembly.GetExecutingAssembly().CodeBase));
                emsg.Append(": N ");
                emsg.Append(String.Format("{0:#00000}", stackFrame.GetNativeOffset()));
            }
            else
            {
                emsg.Append(Path.GetFileName(stackFrame.GetFileName()));

                emsg.Append(": line ");
                emsg.Append(String.Format("{0:#0000}", stackFrame.GetFileLineNumber()));

                emsg.Append(", col ");
                emsg.Append(String.Format("{0:#00}", stackFrame.GetFileColumnNumber()));

                // The IL offset is added only when the runtime knows it.
                if (stackFrame.GetILOffset() != StackFrame.OFFSET_UNKNOWN)
                {
                    emsg.Append(", IL ");
                    emsg.Append(String.Format("{0:#0000}", stackFrame.GetILOffset()));
                }
            }

            emsg.Append(Environment.NewLine);
            return emsg.ToString();
        }
		
		/// <summary>
		/// Gets the machine name.
		/// </summary>
		/// <returns>System.String</returns>
		protected static string GetMachineName()
		{
			try
			{
				return Environment.MachineName;
			}
			catch(Exception e)
			{
				return e.Message;
			}
		}
		
		/// <summary>
		/// Gets the friendly name of the current application domain.
		/// </summary>
		/// <returns>System.String</returns>
		protected static string GetAppDomain()
		{
			try
			{
				return AppDomain.CurrentDomain.FriendlyName;
			}
			catch(Exception e)
			{
				return e.Message;
			}
		}
		
		/// <summary>
		/// Gets the code base of the assembly.
		/// </summary>
		/// <returns>System.String</returns>
		protected static string GetCodeBase(Assembly assembly)
		{
			try
			{
				if (assembly == null)
				{
					return String.Empty;
				}
				return assembly.CodeBase;
			}
			catch(Exception e)
			{
				return e.Message;
			}
		}
		
		/// <summary>
		/// Gets the full name of the assembly.
		/// </summary>
		/// <returns>System.String</returns>
		protected static string GetFullName(Assembly assembly)
		{
			try
			{
				if (assembly == null)
				{
					return String.Empty;
				}
				return assembly.FullName;
			}
			catch(Exception e)
			{
				return e.Message;
			}
		}
		
		/// <summary>
		/// Gets the version of the assembly.
		/// </summary>
		/// <returns>System.String</returns>
		protected static string GetVersion(Assembly assembly)
		{
			try
			{
				if (assembly == null)
				{
					return String.Empty;
				}
				return assembly.GetName().Version.ToString();
			}
			catch(Exception e)
			{
				return e.Message;
			}
		}

		/// <summary>
		/// Check about exception type
		/// </summary>
		public static bool IsCodeBugException(Exception ex)
		{
			// Uses is-checks, so derived types match as well; ObjectDisposedException counts
			// because it derives from InvalidOperationException. A null ex matches nothing and
			// returns false.
			if (ex is InvalidCastException ||
				ex is NullReferenceException ||
				ex is IndexOutOfRangeException ||
				ex is ArgumentException ||
				ex is ArgumentNullException ||
				ex is ArgumentOutOfRangeException ||
				ex is ArithmeticException ||
				ex is DivideByZeroException ||
				ex is ArrayTypeMismatchException ||
				ex is InvalidOperationException ||
				ex is FormatException)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Check about exception type
		/// </summary>
		public static bool IsCriticalException(Exception ex)
		{
			// Matches runtime-level failures by exact type or subtype; a null ex returns false.
			if (ex is OutOfMemoryException)
				return true;
			if (ex is System.AppDomainUnloadedException)
				return true;
			if (ex is System.BadImageFormatException)
				return true;
			if (ex is System.CannotUnloadAppDomainException)
				return true;
			if (ex is System.ExecutionEngineException)
				return true;
			if (ex is System.InvalidProgramException)
				return true;
			if (ex is System.Threading.ThreadAbortException)
				return true;
			return false;
		}

		/// <summary>
		/// Check that we need to trace exception
		/// </summary>
		public static bool IsNeedToTraceException(Exception ex)
		{
			// True when either classification matches; a null ex gives false.
			return IsCriticalException(ex) || IsCodeBugException(ex);
		}
    }
}
