/*
 * Opens a short-lived SOAP connection with the given host, credentials and optional proxy, and
 * caches whether the server reports itself as VC and which API version it reports. IsVC and
 * GetAPIVersion throw until a Connect call has finished without an exception.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Cyleno.Visoap;

namespace VIConnectorWrp
{
	public class ConnectToVC : IDisposable
	{
		private bool m_bVC;
		private bool m_bInitialized;
		private string m_strApiVersion;

		public ConnectToVC()
		{
			m_bVC = false;
			m_bInitialized = false;
		}

		public bool Connect(string host,
						int port,
						string user,
						string password,
						bool useProxy,
						string proxyHost,
						int proxyPort)
		{
			// Sets the protocol list for the whole process, so later web requests anywhere in it
			// also use TLS 1.0 to 1.2.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
			Boolean bReturn = false;
			// Cleared first so that if building the connection throws, the getters throw rather
			// than return values from an earlier call.
			m_bInitialized = false;
			// The TimeSpan passed here is four minutes.
			using (CSoapConnection soapConnection = new CSoapConnection(host,
																		port,
																		user,
																		password,
																		useProxy,
																		proxyHost,
																		proxyPort,
                                                                        new System.TimeSpan(0, 4, 0)))
			{
				m_bVC = soapConnection.IsVC;
				m_strApiVersion = soapConnection.ApiVersion.ToString();
				soapConnection.Dispose();
				bReturn = true;
				m_bInitialized = true;
			}
			return bReturn;
		}

		public void Dispose() { }

		public bool IsVC()
		{
			if (!m_bInitialized)
			{
				throw new Exception("'Connect' method of the 'ConnectToVC' object must be called first.");
			}

			return m_bVC;
		}

		public string GetAPIVersion()
		{
			if (!m_bInitialized)
			{
				throw new Exception("'Connect' method of the 'ConnectToVC' object must be called first.");
			}

			return m_strApiVersion;
		}
	}
}
