/*
 * Opens one CIM session to a server over DCOM on the first query and reuses it for every later WQL
 * query. The session is built from the stored server, the optional user and encrypted password,
 * and the timeout. Dispose closes the session only if it was opened.
 */
namespace MelneRio.DataLoader.CIM
{
	using System;
	using System.Collections.Generic;
	using System.Security;
	using Microsoft.Management.Infrastructure;
	using Microsoft.Management.Infrastructure.Options;
	using MelneRio.Net;
	using SelvoVio;

	public class CimClient : IDisposable
	{
		private readonly string _fullUsername;
		private readonly string _encryptedPassword;
		/// <summary>
		/// Uses Lazy's default thread-safety mode, so concurrent first queries build one session.
		/// If CreateSession throws, the exception is cached and rethrown on every later access.
		/// </summary>
		private readonly Lazy<CimSession> _session;
		private readonly TimeSpan _sessionTimeout;

		public string Server { get; }

		public CimClient(string server, string fullUsername, string encryptedPassword, TimeSpan sessionTimeout)
		{
			this.Server = server;
			_fullUsername = fullUsername;
			_encryptedPassword = encryptedPassword;
			_sessionTimeout = sessionTimeout;

			_session = new Lazy<CimSession>(CreateSession);
		}

		public void Dispose()
		{
			// IsValueCreated is checked first because reading Value here would open a session only
			// to close it.
			if (_session.IsValueCreated)
			{
				_session.Value.Dispose();
			}
		}

		private CimSession CreateSession()
		{
			CimCredential credentials = null;

			// Credentials are built only for a non-empty user name. Otherwise no destination
			// credentials are added and the password is never decrypted.
			if (!string.IsNullOrEmpty(_fullUsername))
			{
				var password = Encryption.DecryptData(_encryptedPassword);
				var secureString = new SecureString();
				foreach (char c in password)
				{
					secureString.AppendChar(c);
				}

				Util.ParseUserName(_fullUsername, out var domain, out var username);
				credentials = new CimCredential(PasswordAuthenticationMechanism.Default, username, domain, secureString);
			}

			var dcomOptions = new DComSessionOptions
			{
				Impersonation = ImpersonationType.Impersonate,
				PacketIntegrity = true,
				PacketPrivacy = true,
				Timeout = _sessionTimeout
			};

			if (credentials != null)
			{
				dcomOptions.AddDestinationCredentials(credentials);
			}

			return CimSession.Create(Server, dcomOptions);
		}

		public IEnumerable<CimInstance> QueryInstances(string @namespace, string query)
		{
			// The first call triggers CreateSession through the Lazy.
			return _session.Value.QueryInstances(@namespace, "WQL", query);
		}
	}
}
