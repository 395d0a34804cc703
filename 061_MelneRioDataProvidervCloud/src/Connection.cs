/*
 * Sets up an authenticated client session to a director server and checks that the server is
 * recent enough. Login normalizes the URL and user name and configures the client from service
 * settings. It then fetches the server's supported API versions, picks the first match from a
 * preferred list, and logs in. EnsureSupportedVersion is a separate step after login: it queries
 * every cell record and rejects any cell older than the minimum. Logout and Dispose release the
 * shared Client.
 */
using System.Net.Http;

using EvteTo.vCloud.Api.Schema.Version;

using MelneRio.DataProvider.Api;
using MelneRio.Net;
using MelneRio.NetSec;
using SelvoVio;
using MelneRio.EvteTo.vCloud.Api;

namespace MelneRio.DataProvider.vCloud
{
   internal class Connection : IDisposable
   {
      /// <summary>
      /// Lowest accepted cell version, used both by the cell check and in the unsupported-version
      /// message.
      /// </summary>
      private static readonly Version MinSupportedVersion = new Version(10, 4);
      
      /// <summary>
      /// Ordered newest first, and Login takes the first entry the server offers. For example, a
      /// server listing 38.0 and 37.3 is logged into with 38.0.
      /// </summary>
      private static readonly string[] SupportedApiVersions = ["39.0", "38.1", "38.0", "37.3", "37.2", "37.1", "37.0"];
      
      private string _username = string.Empty;
      private string _password = string.Empty;
      private bool _asProvider;

      internal string Url { get; private set; } = string.Empty;
      public bool IsAdmin { get; private set; }
      public Client Client { get; private set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2007:Consider calling ConfigureAwait on the awaited task", Justification = "<Pending>")]
        public void Login(string url, string username, string password, bool asProvider, INetSecPolicy netSecPolicy)
      {
         Url = url.StartsWith("http", StringComparison.OrdinalIgnoreCase)
            ? url
            : "https://" + url;
         _username = username;
         // A bare name like "admin" becomes "admin@system", which also makes IsAdmin true after
         // login.
         if (!_username.Contains('@'))
            _username += "@system";
         _password = password;
         _asProvider = asProvider;
         Client = new Client(new Uri(Url));
         // The network security policy is applied to the handler before any request is sent.
         netSecPolicy.Configure(Client.HttpClientHandler, false);
         Client.Timeout = MonitorServiceSettings.VcdRetrieveDataTimeoutSec.ToTimeSpan();
         Client.RetryCount = MonitorServiceSettings.CollectorVcdHttpRequestRetriesCount;
         Client.LogInfo = Log.Instance.Info;
         Client.LogError = Log.Instance.Error;
         Dictionary<string, VersionInfoType> versions;
         try
         {
            // Blocks on the async call and keys the versions by their version string. A duplicate
            // version string would make ToDictionary throw, and the catch below logs and rethrows
            // it.
            versions = Client.GetSupportedVersionAsync().GetAwaiter().GetResult().VersionInfo
               .ToDictionary(v => v.Version);
         }
         catch (Exception ex)
         {
            Log.Instance.Error($"Failed to connect (get versions) to {Url}.\n{ex}");
            // An XML parse failure underneath means the host did not answer like a director
            // server, so it is mapped to a dedicated error code. Any other failure is rethrown
            // unchanged.
            if (ex.InnerException is System.Xml.XmlException)
            {
               throw new HResultException("Failed to detect EvteTo Cloud Director on host " + Url, 
                  Enums.ErrorCode.DataProviderNotImplementedVcdServerVersion);
            }

            throw;
         }

         VersionInfoType supportedApiVersion = null;
         foreach (var version in SupportedApiVersions)
         {
            if (versions.TryGetValue(version, out supportedApiVersion))
            {
               break;
            }
         }
         // None of the preferred API versions is offered by the server.
         if (supportedApiVersion == null)
            ThrowUnsupportedVersionException();

         try
         {
            Client.LoginAsync(supportedApiVersion, _username, _password, _asProvider).GetAwaiter().GetResult();
         }
         catch (Exception ex)
         {
            Log.Instance.Error(ex, "Failed to login to " + Url);
            throw;
         }
         // Decided from the final user name: "admin" or "x@SYSTEM" gives true, "user@org" gives
         // false.
         IsAdmin = _username.EndsWith("@system", StringComparison.InvariantCultureIgnoreCase);
      }

      public Version EnsureSupportedVersion()
      {
         // on login vCloud response are formatted as /api/admin/org/{orgId} - no cell info, so here is separated check
         bool isUsupportedVersion;
         Version cellVersion;
         try
         {
#pragma warning disable CA2012 // Use ValueTasks correctly
                isUsupportedVersion = IsUnsupportedVersion(Client.QueryService, out cellVersion);
#pragma warning restore CA2012 // Use ValueTasks correctly
            }
         catch (Exception ex)
         {
            Log.Instance.Error(ex, "Failed to check cells version");
            // The original exception is only logged; the caller sees a new exception carrying the
            // shortened message.
            throw new Exception(FormatErrorMessage(ex.Message));
         }

         if (isUsupportedVersion)
            ThrowUnsupportedVersionException();

         return cellVersion;
      }

      /// <summary>
      /// Cuts only the first bracketed group. For example, "[ c, id ] [ org ] text" becomes "[ org
      /// ] text". A message with no closing bracket, or nothing after it, is returned whole.
      /// </summary>
      private static string FormatErrorMessage(string? message)
      {
         // check standard vCloud error message format including code and description.
         // [ error.code, requestUUID ] [ orgUUID ] description.
         if (string.IsNullOrEmpty(message) || message![0] != '[')
            return message!;

         int closeBracketPos = message.IndexOf(']');
         if (closeBracketPos<0)
            return message;
         
         string description = message[(closeBracketPos+1)..].Trim();
         return string.IsNullOrEmpty(description) 
                ? message 
                : description;
      }
      
      private static void ThrowUnsupportedVersionException()
      {
         throw new Exception($"Cyleno ONE supports EvteTo Cloud Director starting from v{MinSupportedVersion}");
      }

      private static bool IsUnsupportedVersion(QueryService queryService, out Version detectedVersion)
      {
         detectedVersion = null;
         var cells = queryService.QueryAllRecordsAsync<global::EvteTo.vCloud.Api.Schema.QueryResultCellRecordType>("cell").GetAwaiter();
          foreach (var cell in cells.GetResult())
         {
            // A malformed version string throws here, and EnsureSupportedVersion reports that as
            // an error. The result is true at the first cell below 10.4. With no cells it returns
            // false and detectedVersion stays null; otherwise it holds the last cell's version.
            var cellVersion = new Version(cell.version);
            detectedVersion = cellVersion;

            if (cellVersion >= MinSupportedVersion)
               continue;

            return true;
         }

         return false;
      }

      public void Logout()
      {
         try
         {
            // Client is cleared only when logout succeeds. Any failure is swallowed and leaves
            // Client set for Dispose.
            Client?.LogoutAsync().GetAwaiter().GetResult();
            Client = null;
         }
         catch { }
      }

      public void Dispose()
      {
         // Dispose does not log out, so Logout must be called first to end the server session.
         Client?.Dispose();
         GC.SuppressFinalize(this);
      }
   }
}
