/*
 * Wraps one extension class loaded from its own assembly and forwards install or function calls to
 * it while impersonating a chosen account. The constructor logs on the given user, or uses the
 * current process token when no user is given. It then loads the assembly through a private
 * AssemblyLoader, creates the requested type under that token and hands it the callback. Later
 * calls run through RunImpersonated with the same token and reach the instance through
 * GetExtensionInstance or GetFunctionInstance, which check the extension type bits first. IsEqual
 * lets a caller recognise a wrapper already built for the same paths, class and credentials.
 */
using Microsoft.Extensions.Logging;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Cyleno.Setup.Extensions.Host.Log;
using Cyleno.Setup.Extensions.Types;
using Microsoft.Win32.SafeHandles;

namespace Cyleno.Setup.Extensions.Host
{
    internal class SetupExtension : ISetupInstallExtension, ISetupClient
    {
        /// <summary>
        /// Static, so it is created once, when the type is first used; if ApplicationLogging has no
        /// factory yet, logging stays off for every instance.
        /// </summary>
        private static ILogger<SetupExtension> _logger = ApplicationLogging.LoggerFactory?.CreateLogger<SetupExtension>();
        /// <summary>
        /// Holds the created extension, which may be an install extension or a function.
        /// </summary>
        private object _instance;

        private readonly string _assemblyPath;
        private readonly string _nativeAssemblyPath;
        /// <summary>
        /// Bit flags from ExtensionTypes: eET_Install and eET_Function decide which interfaces the
        /// class must implement and which calls are allowed.
        /// </summary>
        private uint _type;
        private readonly string _className;

        /// <summary>
        /// The extension is created and every call is run under this token. It comes from LogonUser
        /// for a named account, otherwise from the current process.
        /// </summary>
        private readonly SafeAccessTokenHandle _safeAccessTokenHandle;
        private AssemblyLoader _assemblyLoader;

        private enum LogonType
        {
            LOGON32_LOGON_INTERACTIVE = 2,
            LOGON32_LOGON_NETWORK = 3,
            LOGON32_LOGON_BATCH = 4,
            LOGON32_LOGON_SERVICE = 5,
            LOGON32_LOGON_UNLOCK = 7,
            LOGON32_LOGON_NETWORK_CLEARTEXT = 8,
            LOGON32_LOGON_NEW_CREDENTIALS = 9,
        }

        private enum LogonProvider
        {
            LOGON32_PROVIDER_DEFAULT = 0,
            LOGON32_PROVIDER_WINNT35 = 1,
            LOGON32_PROVIDER_WINNT40 = 2,
            LOGON32_PROVIDER_WINNT50 = 3,
            LOGON32_PROVIDER_VIRTUAL = 4,
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out SafeAccessTokenHandle phToken);

        /// <summary>
        /// Assembly paths match regardless of case, the class name must match exactly, and the
        /// credentials, password included, are compared after User normalises both. An empty user
        /// matches a wrapper built without one, because both hold an empty User; an unknown account
        /// name throws here instead of returning false.
        /// </summary>
        public bool IsEqual(string asm, string nativeasm, string classname, string user, string password, uint type)
        {
            if ((nativeasm.ToLower() == _nativeAssemblyPath.ToLower()) &&
                (asm.ToLower() == _assemblyPath.ToLower()) &&
                (classname == _className))
            {
                var t = new User(user, password);
                return t.IsEqual(_user);
            }

            return false;
        }

        /// <summary>
        /// Stays an empty User when no user name is given; the constructor replaces it otherwise.
        /// </summary>
        private readonly User _user = new();


        public SetupExtension(string assemblyPath, string nativeAssemblyPath, string className, string userName, string userPassword, ref ISetupCallback callback, uint exttype)
        {
            _logger?.LogInformation("Creating setup extension {assemblyPath}|{nativeAssemblyPath}|{className}|{userName}...",
                assemblyPath,
                nativeAssemblyPath,
                className,
                userName.Length > 0 ? userName : "LocalSystem");

            _assemblyPath = assemblyPath;
            _nativeAssemblyPath = nativeAssemblyPath;
            _type = exttype;
            _className = className;

            if (userName.Length > 0)
            {
                _user = new User(userName, userPassword);
                // The new-credentials logon type gives a token that keeps the local identity and
                // uses these credentials for outgoing network access; SetLastError on the import
                // keeps the failure code readable.
                if (!LogonUser(_user.userName, _user.userDomain, _user.userPassword, (int)LogonType.LOGON32_LOGON_NEW_CREDENTIALS, (int)LogonProvider.LOGON32_PROVIDER_WINNT50, out _safeAccessTokenHandle))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
            }
            else
            {
                _safeAccessTokenHandle = WindowsIdentity.GetCurrent().AccessToken;
            }

            _logger?.LogInformation("Currently loaded assemblies: ");

            foreach (var asmTest in AppDomain.CurrentDomain.GetAssemblies().ToList())
            {
                _logger?.LogInformation(asmTest.Location + @"|" + asmTest.FullName);
            }

            // A new load context for each wrapper keeps each extension's dependencies apart from
            // the host's and from other extensions'.
            _assemblyLoader = new AssemblyLoader(_assemblyPath);

            // The simple name is the file name without its extension, so Foo.Setup.dll gives
            // Foo.Setup; the loader's resolver maps that name back to the file through the
            // manifest.
            var asm = _assemblyLoader.LoadFromAssemblyName(new AssemblyName(Path.GetFileNameWithoutExtension(_assemblyPath)));
            var t = asm.GetType(className);

            if (null == t)
            {
                throw new NotImplementedException($"Failed to find {className} class in '{asm.Location}'.");
            }

            if (!typeof(ISetupClient).IsAssignableFrom(t))
            {
                throw new NotImplementedException(@"Failed to find ISetupClient base class in '" + t.FullName + @"' type.");
            }

            _logger?.LogInformation("Loaded type: '{type}'.", t?.FullName);

            if (_safeAccessTokenHandle != null)
            {
                // The instance is created inside the impersonation, so its constructor runs under
                // the chosen token.
                WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
                {
                    _logger?.LogInformation("Creating instance of {type} by user: {user}", t.FullName, WindowsIdentity.GetCurrent().Name);

                    // If both bits are set, both interfaces are checked and the second
                    // CreateInstance replaces the first, so the stored object is the one made for
                    // eET_Function.
                    if ((_type & (uint)ExtensionTypes.eET_Install) != 0)
                    {
                        if (!typeof(ISetupInstallExtension).IsAssignableFrom(t))
                        {
                            throw new NotImplementedException(@"Failed to find ISetupInstallExtension base class in '" + t.FullName + @"' type.");
                        }

                        _instance = Activator.CreateInstance(t) as ISetupInstallExtension;
                    }

                    if ((_type & (uint)ExtensionTypes.eET_Function) != 0)
                    {
                        if (!typeof(ISetupFunction).IsAssignableFrom(t))
                        {
                            throw new NotImplementedException(@"Failed to find ISetupFunction base class in '" + t.FullName + @"' type.");
                        }

                        _instance = Activator.CreateInstance(t) as ISetupFunction;
                    }
                });
            }
            else
            {
                _logger?.LogInformation("Creating instance of {type} by user: {user}", t.FullName, WindowsIdentity.GetCurrent().Name);

                if ((_type & (uint)ExtensionTypes.eET_Install) != 0)
                {
                    if (!typeof(ISetupInstallExtension).IsAssignableFrom(t))
                    {
                        throw new NotImplementedException(@"Failed to find ISetupInstallExtension base class in '" + t.FullName + @"' type.");
                    }

                    _instance = Activator.CreateInstance(t) as ISetupInstallExtension;
                }

                if ((_type & (uint)ExtensionTypes.eET_Function) != 0)
                {
                    if (!typeof(ISetupFunction).IsAssignableFrom(t))
                    {
                        throw new NotImplementedException(@"Failed to find ISetupFunction base class in '" + t.FullName + @"' type.");
                    }

                    _instance = Activator.CreateInstance(t) as ISetupFunction;
                }
            }

            // Reached when neither type bit is set, because then nothing was created.
            if (null == _instance)
            {
                throw new NotImplementedException(@"Failed to create instance.");
            }

            (_instance as ISetupClient).SetCallback(ref callback);
        }

        private string GetAssemblyFolder()
        {
            return new FileInfo(_assemblyPath).DirectoryName;
        }

        public ISetupInstallExtension GetExtensionInstance()
        {
            ISetupInstallExtension instance;

            // Asking for an install extension from a wrapper built without eET_Install fails with
            // InvalidCastException before _instance is read.
            if ((_type & (uint)ExtensionTypes.eET_Install) == 0)
            {
                throw new InvalidCastException();
            }

            instance = null!;

            if (_safeAccessTokenHandle != null)
            {
                WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
                {
                    instance = _instance as ISetupInstallExtension;
                });
            }

            return instance!;
        }

        public ISetupFunction GetFunctionInstance()
        {
            ISetupFunction instance;

            if ((_type & (uint)ExtensionTypes.eET_Function) == 0)
            {
                throw new InvalidCastException();
            }

            instance = null!;

            if (_safeAccessTokenHandle != null)
            {
                WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
                {
                    instance = _instance as ISetupFunction;
                });
            }

            return instance!;
        }

        public void SetCallback(ref ISetupCallback callback)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Each set type bit forwards CleanUp through its matching getter, so the getter's type
        /// check passes here.
        /// </summary>
        public void CleanUp()
        {
            if ((_type & (uint)ExtensionTypes.eET_Install) != 0)
            {
                WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
                {
                    ((ISetupClient)GetExtensionInstance()).CleanUp();
                });
            }

            if ((_type & (uint)ExtensionTypes.eET_Function) != 0)
            {
                WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
                {
                    ((ISetupClient)GetFunctionInstance()).CleanUp();
                });
            }
        }

        /// <summary>
        /// Collect, ExecuteInstall, ExecuteRemove, Commit and both rollbacks share one pattern:
        /// they run under the stored token and forward to the install instance, throwing
        /// InvalidCastException if eET_Install was not set.
        /// </summary>
        public uint Collect()
        {
            uint ret = 0;

            WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
            {
                ret = GetExtensionInstance().Collect();
            });

            return ret;
        }

        public uint ExecuteInstall()
        {
            uint ret = 0;
            WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
            {
                ret = GetExtensionInstance().ExecuteInstall();
            });

            return ret;
        }

        /// <summary>
        /// Unlike the install calls, exceptions from the function are caught, logged with any inner
        /// exception and reported as ERROR_INSTALL_FAILURE instead of thrown.
        /// </summary>
        public uint Execute(out string extmsg)
        {
            uint ret = 0;
            // An out parameter cannot be used inside a lambda, so the message goes through this
            // local and is copied to extmsg afterwards; it stays empty if the function throws
            // before assigning it.
            string m = string.Empty;
            WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
            {
                try
                {
                    ret = GetFunctionInstance().Execute(out m);
                }
                catch (Exception ex)
                {
                    _logger?.LogInformation(@"Exception occurred while executing function: " + ex.ToString());
                    if (ex.InnerException is not null)
                    {
                        _logger?.LogInformation(@"Exception occurred while executing function: " + ex.InnerException.ToString());
                    }

                    ret = (uint)WellknownErrors.ERROR_INSTALL_FAILURE;
                }
            });

            extmsg = m;

            return ret;
        }

        public uint ExecuteRemove()
        {
            uint ret = 0;
            WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
            {
                ret = GetExtensionInstance().ExecuteRemove();
            });

            return ret;
        }

        public void Commit()
        {
            WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
            {
                GetExtensionInstance().Commit();
            });
        }

        public void RollbackInstall()
        {
            WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
            {
                GetExtensionInstance().RollbackInstall();
            }); 
        }

        public void RollbackRemove()
        {
            WindowsIdentity.RunImpersonated(_safeAccessTokenHandle, () =>
            {
                GetExtensionInstance().RollbackRemove();
            });
        }
    }
}
