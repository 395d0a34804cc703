/*
 * Finds a server's API version by fetching an XML config over HTTP. CreateFromHost first requests
 * client/clients.xml. On 404 it falls back to sdk/vimServiceVersions.xml, and each file has its
 * own parser. The attempts are repeated up to RetryCount times.
 */
using System.ServiceModel;
using System.Xml;

using MelneRio.NetSec;

namespace Cyleno.Visoap
{
	public class CClientConfig
	{
		public readonly CApiVersion			ApiVersion;

		public static readonly int			DefaultWebPort	= 80;
		public static readonly int			RetryCount		= 5;

		public CClientConfig(CApiVersion apiVersion)
		{
			ApiVersion	= apiVersion;
		}

		public void Log() => Utilities.BaseLog.WriteLog("[Client config] Info: version \"{0}\".",
			ApiVersion);

		public static CClientConfig CreateFromHost(string host, int port,
			INetSecPolicy netSecPolicy)
		{
			using var handler	= new HttpClientHandler();
			using var httpClient
								= new HttpClient(handler, false);
			// The security policy configures the handler before any request is sent. The client is
			// created with disposeHandler false, and each using disposes its own object.
			netSecPolicy.Configure(handler, false);

			// Port 80 selects http. Every other port, including 443, selects https.
			var	uriBuilder		= new UriBuilder(port == 80 ? "http" : "https",
				host, port);
			httpClient.BaseAddress	= uriBuilder.Uri;

			// There is no wait between attempts. An exception on attempts 1 to 4 is swallowed and
			// the request is repeated. On the fifth attempt it is wrapped, together with the
			// policy's failure info.
			for (int retry = 1; true; retry++)
			{
				try
				{
					Utilities.BaseLog.WriteInfo("Retrieving config \"client/clients.xml\"...");
					var response = httpClient.GetAsync("client/clients.xml",
						HttpCompletionOption.ResponseContentRead).Result;
					Utilities.BaseLog.WriteInfo("Response status code: {0}.", response.StatusCode);

					CClientConfig config;
					// Only 404 triggers the fallback. Any other non-success status throws at
					// EnsureSuccessStatusCode and uses up one attempt.
					if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
					{
						Utilities.BaseLog.WriteInfo("Retrieving config \"sdk/vimServiceVersions.xml\"...");
						config		= CreateFromVimServiceVersions(httpClient.GetStringAsync(
							"sdk/vimServiceVersions.xml").Result);
					}
					else
					{
						response.EnsureSuccessStatusCode();
						config		= CreateFromClientXml(response.Content.ReadAsStringAsync().Result);
					}
					config.Log();
					Utilities.BaseLog.WriteLog("Done!");
					return config;
				}
				catch (Exception e)
				{
					if (retry >= RetryCount)
						throw new Exception("Failed to retrieve config. " +
							netSecPolicy.GetFailureInfo(host, port), e);
				}
			}
		}

		public static CClientConfig CreateFromClientXml(string xml)
		{
			var	xmlDoc		= new XmlDocument();
			xmlDoc.LoadXml(xml);
			var	root		= xmlDoc.DocumentElement;
			var clientNode	= root!.SelectSingleNode("clientConnection/apiVersion");
			if (clientNode == null)
				throw new Cyleno.ErrorHandling.Exceptions.CommonException(
					"Failed to parce xml config. Element \"apiVersion\" not found");

			CApiVersion	apiVer	= null;
			try
			{
				// this element constains something like "8.0" or "8.0.0.u3"
				apiVer			= CApiVersion.CreateFromString(clientNode.InnerText);
			}
			catch (Cyleno.ErrorHandling.Exceptions.CommonException ex)
			{
				// Only a format error from CreateFromString falls back to exactVersion.
				// FormatException from int.Parse is not caught here.
				if (ex.Message.StartsWith(CApiVersion.UnknownApiVersionFormat))
				{
					// this element constains something like "8.0.0.2"
					var	exactNode = root!.SelectSingleNode("clientConnection/exactVersion");
					if (exactNode == null)
						throw new Cyleno.ErrorHandling.Exceptions.CommonException(
							"Failed to parce xml config. Element \"exactVersion\" not found");
					apiVer		= CApiVersion.CreateFromString(exactNode.InnerText);
				}
				else
					throw;
			}

			return new CClientConfig(apiVer);
		}

		private static CClientConfig CreateFromVimServiceVersions(string rawXml)
		{
			var	xmlDoc		= new XmlDocument();
			xmlDoc.LoadXml(rawXml);
			// Selects the version element beside the name element whose text is urn:vim25.
			var apiVerNode	= xmlDoc.SelectSingleNode(
				"/namespaces/namespace/name[text()='urn:vim25']/../version");
			// A missing node gives an empty string, which CreateFromString rejects with
			// CommonException.
			return new CClientConfig(CApiVersion.CreateFromString(apiVerNode == null ?
				string.Empty : apiVerNode.InnerText));
		}
	}
}
