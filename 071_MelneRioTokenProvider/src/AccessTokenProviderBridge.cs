/*
 * Lets native code hold and use a managed AccessTokenProvider. The provider is kept alive by a
 * GCHandle, and the handle's integer value is stored in the first 8 bytes of a native slot (an
 * Impl or a root); GetProvider reads that value back and turns it into the object. A second layer
 * keeps an Impl pointer in a unique_ptr-shaped slot. In that layer the Reset, Destroy and Delete
 * helpers release the handle through DestroyAutoProvider and then free the Impl with a size of 8.
 * Initialize gathers settings and a connection string into TokenSettings and hands them to
 * AccessTokenProvider.SetConfig. DeleteToken forwards to the provider resolved from an Impl that
 * ConstructImpl has already filled.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Microsoft.Data.SqlClient;
using SelvoVio;
using Impl = cyleno.one.tokenprovider.AccessTokenProvider._Impl;
using NativeAccessTokenProvider = cyleno.one.tokenprovider.AccessTokenProvider;

namespace MelneRio.TokenProvider
{
	internal static partial class AccessTokenProviderBridge
	{
		internal static unsafe Impl* ConstructImpl(Impl* a)
		{
			// GCHandle.Alloc makes a Normal handle, so the new provider stays reachable from this
			// slot until the handle is freed; the handle value is written as a 64-bit integer.
			IntPtr handle = (IntPtr)GCHandle.Alloc(new AccessTokenProvider());
			*(long*)a = (long)handle;
			return a;
		}

		internal static unsafe void Initialize(Impl* a)
		{
			TokenSettings settings = new TokenSettings();
			settings.DetailedLogging = CommonSettings.DetailedLogging;
			settings.LogFileSizeLimitBytes = ReporterSettings.LogFileSizeLimitBytes;
			settings.LogFilesCountLimit = ReporterSettings.LogFilesCountLimit;
			settings.LogArchivesCountLimit = ReporterSettings.LogArchivesCountLimit;
			settings.WebApiAccessTokenLifetimeMinutes = (TimeSpan)CommonSettings.TpAccessTokenLifetimeMinutes;
			settings.WebApiRefreshTokenLifetimeMinutes = (TimeSpan)CommonSettings.TpRefreshTokenLifetimeMinutes;
			settings.AccessTokenTimeTolerance = (TimeSpan)CommonSettings.TpAccessTokenTimeToleranceSec;
			settings.RefreshTokenReuseInterval = (TimeSpan)CommonSettings.TpRefreshTokenReuseIntervalSec;
			settings.SqlConnectionString = GetConnectionString();
			settings.SqlCommandTimeout = (TimeSpan)ReporterSettings.SqlCommandTimeout;
			settings.MaxSqlRetryOnFailureCount = ReporterSettings.MaxSqlRetryOnFailureCount;
			settings.MaxSqlRetryOnFailureDelay = (TimeSpan)ReporterSettings.MaxSqlRetryOnFailureDelay;
			// The provider gets delegates rather than values, so key reads and writes and data
			// encryption run through these static methods each time it invokes them.
			settings.GetWebApiSecurityKeyFunc = new Func<string>(cyleno.one.tokenprovider.WebApiSecurityKeyProxy.Get);
			settings.SetWebApiSecurityKeyFunc = new Action<string>(cyleno.one.tokenprovider.WebApiSecurityKeyProxy.Set);
			settings.EncryptDataFunc = new Func<string, string>(Encryption.EncryptData);
			settings.DecryptDataFunc = new Func<string, string>(Encryption.DecryptData);
			GetProvider((gcroot*)a);
			AccessTokenProvider.SetConfig(settings);
		}

		internal static unsafe void DeleteToken(Impl* a, int tokenId)
		{
			AccessTokenProvider provider = GetProvider((gcroot*)a);
			// Passing CancellationToken.None means this delete cannot be cancelled from the native
			// side.
			CancellationToken token = CancellationToken.None;
			provider.DeleteToken(tokenId, token);
		}

		internal static string GetConnectionString()
		{
			string username = string.Empty;
			string password = string.Empty;
			string serverName = CommonSettings.DatabaseServer;
			string database = CommonSettings.DatabaseName;
			bool sqlAuth = CommonSettings.DatabaseSqlAuth;
			bool msFailOver = CommonSettings.SqlServerMultiSubnetFailover;
			int encryptionMode = CommonSettings.DatabaseConnectionEncryptionMode;
			bool trustServerCertificate = CommonSettings.DatabaseTrustServerCertificate;
			// Login and password are read only for SQL authentication; otherwise they stay empty
			// and BuildConnectionString never writes them to the builder.
			if (sqlAuth)
			{
				username = CommonSettings.DatabaseLogin;
				password = CommonSettings.DatabasePassword;
			}
			return BuildConnectionString(sqlAuth, serverName, database, username, password, msFailOver, encryptionMode, trustServerCertificate);
		}

		internal static string BuildConnectionString([MarshalAs(UnmanagedType.U1)] bool sqlAuth, string serverName, string database, string username, string password, [MarshalAs(UnmanagedType.U1)] bool msFailOver, int encryptionMode, [MarshalAs(UnmanagedType.U1)] bool trustServerCertificate)
		{
			// Trim removes every leading and trailing double quote, so "srv" and srv give the same
			// DataSource; quotes inside the name are kept.
			database = database.Trim('"');
			serverName = serverName.Trim('"');
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
			// Integrated Windows security is chosen exactly when SQL authentication is off.
			builder.IntegratedSecurity = !sqlAuth;
			builder.DataSource = serverName;
			builder.InitialCatalog = database;
			builder.MultiSubnetFailover = msFailOver;
			builder.TrustServerCertificate = trustServerCertificate;
			// A mode that matches none of the three cases leaves the builder's Encrypt value as it
			// was.
			switch (encryptionMode)
			{
				case (int)SqlEncryptMode.Optional:
					builder.Encrypt = SqlConnectionEncryptOption.Optional;
					break;
				case (int)SqlEncryptMode.Mandatory:
					builder.Encrypt = SqlConnectionEncryptOption.Mandatory;
					break;
				case (int)SqlEncryptMode.Strict:
					builder.Encrypt = SqlConnectionEncryptOption.Strict;
					break;
			}
			if (sqlAuth)
			{
				builder.UserID = username;
				builder.Password = password;
			}
			// The returned string includes the password whenever SQL authentication is on.
			return builder.ToString();
		}

		internal static unsafe void DestroyProvider(NativeAccessTokenProvider* a)
		{
			DestroyImplPointer((std.unique_ptr*)a);
		}

		internal static unsafe tstring* ForwardString(tstring* _Arg)
		{
			return _Arg;
		}

		internal static unsafe string MarshalToString(char** _from_object)
		{
			// A null inner pointer maps to a null string; otherwise characters are copied up to
			// the first NUL.
			char* value = *_from_object;
			string result;
			if (value == null)
			{
				result = null;
			}
			else
			{
				result = new string(value);
			}
			return result;
		}

		internal static unsafe std.unique_ptr* ConstructImplPointer(std.unique_ptr* a)
		{
			*(Impl**)a = null;
			return a;
		}

		internal static unsafe std.unique_ptr* MoveImplPointer(std.unique_ptr* a, std.unique_ptr* _Right)
		{
			// The source is read and cleared before ResetImpl runs. On a self-move (a equals
			// _Right) the slot is first nulled, then set back to the same Impl, and nothing is
			// destroyed.
			Impl* impl = *(Impl**)_Right;
			*(Impl**)_Right = null;
			ResetImpl(a, impl);
			return a;
		}

		internal static unsafe AccessTokenProvider GetAutoProvider(msclr.auto_gcroot* a)
		{
			return GetProvider((gcroot*)a);
		}

		internal static unsafe msclr.auto_gcroot* ConstructAutoProvider(msclr.auto_gcroot* a, AccessTokenProvider _ptr)
		{
			IntPtr handle = (IntPtr)GCHandle.Alloc(_ptr);
			*(long*)a = (long)handle;
			return a;
		}

		internal static unsafe Impl* GetImpl(std.unique_ptr* a)
		{
			return *(Impl**)a;
		}

		internal static unsafe void DestroyImplPointer(std.unique_ptr* a)
		{
			// A null slot is left alone. Otherwise the handle is released before the block is
			// freed with size 8, because the handle value lives inside that block.
			Impl* impl = *(Impl**)a;
			if (impl != null)
			{
				DestroyAutoProvider((msclr.auto_gcroot*)impl);
				MarshalVectorHelper.delete(impl, 8UL);
			}
		}

		internal static unsafe char* StringCStr(std.wstring* a)
		{
			return StringValueCStr((std._String_val*)a);
		}

		internal static unsafe char* StringData(std.wstring* a)
		{
			return StringValueCStr((std._String_val*)a);
		}

		internal static unsafe bool* ForwardBool(bool* _Arg)
		{
			return _Arg;
		}

		internal static unsafe string MarshalToString(std.iz context, char* _from_object)
		{
			if (_from_object == null)
			{
				return null;
			}
			return new string(_from_object);
		}

		internal static unsafe std._Compressed_pair* ConstructCompressedPair(std._Compressed_pair* a, std._Zero_then_variadic_args_t tag)
		{
			*(long*)a = 0L;
			return a;
		}

		internal static unsafe std.unique_ptr* ConstructImplPointer(std.unique_ptr* a, Impl* _Ptr)
		{
			*(Impl**)a = _Ptr;
			return a;
		}

		internal static unsafe std.default_delete* ForwardDeleter(std.default_delete* _Arg)
		{
			return _Arg;
		}

		[SecuritySafeCritical]
		internal static unsafe AccessTokenProvider GetProvider(gcroot* a)
		{
			// The 64-bit slot value is rebuilt into a GCHandle. A zero slot makes the conversion
			// throw InvalidOperationException, so the slot must first be filled by one of the
			// Construct methods.
			IntPtr target = new IntPtr(*(long*)a);
			GCHandle handle = (GCHandle)target;
			return (AccessTokenProvider)handle.Target;
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal static unsafe void FreeProvider(gcroot* a)
		{
			IntPtr target = new IntPtr(*(long*)a);
			GCHandle handle = (GCHandle)target;
			// After Free the slot is zeroed, so a later GetProvider throws instead of using a
			// released handle value.
			handle.Free();
			*(long*)a = 0L;
		}

		internal static unsafe gcroot* ConstructProviderRoot(gcroot* a, AccessTokenProvider t)
		{
			IntPtr handle = (IntPtr)GCHandle.Alloc(t);
			*(long*)a = (long)handle;
			return a;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static unsafe bool HasProvider(msclr.auto_gcroot* a)
		{
			// Checks the handle's target, not the slot: the result is false only when a live
			// handle points at null.
			return GetProvider((gcroot*)a) != null;
		}

		internal static unsafe std.default_delete* GetDeleter(std._Compressed_pair* a)
		{
			return (std.default_delete*)a;
		}

		internal static unsafe void ResetImpl(std.unique_ptr* a, Impl* _Ptr)
		{
			// The new pointer is stored before the old Impl is torn down, so the slot never refers
			// to a destroyed Impl.
			Impl* old = *(Impl**)a;
			*(Impl**)a = _Ptr;
			if (old != null)
			{
				DestroyAutoProvider((msclr.auto_gcroot*)old);
				MarshalVectorHelper.delete(old, 8UL);
			}
		}

		internal static unsafe Impl* ReleaseImpl(std.unique_ptr* a)
		{
			// Ownership passes to the caller: the slot is cleared and nothing is destroyed or
			// freed.
			Impl* impl = *(Impl**)a;
			*(Impl**)a = null;
			return impl;
		}

		internal static unsafe void DeleteImpl(std.default_delete* a, Impl* _Ptr)
		{
			if (_Ptr != null)
			{
				DestroyAutoProvider((msclr.auto_gcroot*)_Ptr);
				MarshalVectorHelper.delete(_Ptr, 8UL);
			}
		}

		internal static unsafe void* DestroyAndDeleteImpl(Impl* a, uint flags)
		{
			DestroyAutoProvider((msclr.auto_gcroot*)a);
			// Bit 0 of flags decides whether memory is freed. With flags 1 the handle is destroyed
			// and the block is freed; with flags 0 only the handle is destroyed and the block
			// stays allocated.
			if ((flags & 1U) != 0U)
			{
				MarshalVectorHelper.delete(a, 8UL);
			}
			return a;
		}

		internal static unsafe void DestroyImpl(Impl* a)
		{
			DestroyAutoProvider((msclr.auto_gcroot*)a);
		}

		internal static unsafe std._Compressed_pair* ConstructCompressedPair(std._Compressed_pair* a, std._Zero_then_variadic_args_t tag, Impl** value)
		{
			*(Impl**)a = *value;
			return a;
		}

		internal static unsafe Impl* ExchangeImpl(Impl** _Val, Impl** _New_val)
		{
			// Returns the previous pointer without destroying it; the caller becomes responsible
			// for it.
			Impl* old = *_Val;
			*_Val = *_New_val;
			return old;
		}

		internal static unsafe Impl* ExchangeImpl(Impl** _Val, void** _New_val)
		{
			Impl* old = *_Val;
			*_Val = (Impl*)*_New_val;
			return old;
		}

		internal static unsafe Impl** ForwardImplPointer(Impl** _Arg)
		{
			return _Arg;
		}
	}
}
