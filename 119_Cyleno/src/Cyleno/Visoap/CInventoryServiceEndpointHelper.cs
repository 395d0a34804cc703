/*
 * Builds the URLs and HTTP requests used to talk to an inventory service. The three Append methods
 * add a fixed path to a base URL, and GetBaseServiceUrl strips the API path back off. The Create
 * methods combine a login or query URL with one shared request setup. The login-by-ticket request
 * carries no cookie container, while the logout and query requests send cookies from a container
 * the caller supplies.
 */
using System;
using System.Net;

namespace Cyleno.Visoap
{
    /// <summary>
    /// Contains information about the sso and Inventory Service endpoints. Both
    /// have a named endpoint to which a web service protocol can be appended.
    /// </summary>
    internal class CInventoryServiceEndpointHelper
    {
        // endpoint URIs
        private const string API_ENDPOINT_PATH = "/vmomi/sdk";
        private const string LOGIN_ENDPOINT_PATH = "/login";
        private const string QUERY_ENDPOINT_PATH = "/secure/query";

        private const int WEB_REQUEST_TIMEOUT = 100 * 1000; // In milliseconds (100 secs.)


        public static string AppendApiEndpointPath(string serviceBaseUrl)
        {
            var uriBuilder = new UriBuilder(serviceBaseUrl);
            uriBuilder.Path += API_ENDPOINT_PATH;

            return uriBuilder.Uri.ToString();
        }

        public static string AppendLoginEndpointPath(string serviceBaseUrl)
        {
            var uriBuilder = new UriBuilder(serviceBaseUrl);
            uriBuilder.Path += LOGIN_ENDPOINT_PATH;

            return uriBuilder.Uri.ToString();
        }

        public static string AppendXQueryEndpointPath(string serviceBaseUrl)
        {
            var uriBuilder = new UriBuilder(serviceBaseUrl);
            uriBuilder.Path += QUERY_ENDPOINT_PATH;

            return uriBuilder.Uri.ToString();
        }

        /// <summary>
        /// Every request built here uses HTTP/1.1, keep-alive, the fixed user agent and the
        /// 100-second timeout; a null container leaves the request's cookie container unset rather
        /// than creating one.
        /// </summary>
        private static HttpWebRequest CreateHttpWebRequest(string url, string httpMethod, CookieContainer cookieContainer)
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = httpMethod;
            webRequest.UserAgent = "PowerCLI";
            webRequest.ProtocolVersion = HttpVersion.Version11;
            webRequest.KeepAlive = true;
            webRequest.Timeout = WEB_REQUEST_TIMEOUT;

            if (cookieContainer != null)
            {
                webRequest.CookieContainer = cookieContainer;
            }
            return webRequest;
        }

        public static HttpWebRequest CreateLoginByTicketWebRequest(string inventoryServiceUrl, string vcTicket)
        {
            string baseLoginUrl = AppendLoginEndpointPath(inventoryServiceUrl);
            return CreateHttpWebRequest($"{baseLoginUrl}?action=loginByTicket&ticket={vcTicket}",
                "GET", null);
        }

        public static HttpWebRequest CreateLogoutWebRequest(string inventoryServiceUrl, CookieContainer cookieContainer)
        {
            string baseLoginUrl = AppendLoginEndpointPath(inventoryServiceUrl);
            return CreateHttpWebRequest($"{baseLoginUrl}?action=logout", "GET", cookieContainer);
        }

        public static HttpWebRequest CreateXQueryHttpWebRequest(string inventoryServiceUrl, CookieContainer cookieContainer)
        {
            // Unlike login and logout, the query request uses POST and adds no query string.
            return CreateHttpWebRequest(AppendXQueryEndpointPath(inventoryServiceUrl), "POST", cookieContainer);
        }

        // get the server name/address from the url
        // Accounts for standard URLs and ones with username-only and username/password info embedded
        // https://<user-name>:<password>@<host>:<port>
        // <user-name> is optional.
        public static string GetBaseServiceUrl(string apiEndpointUrl)
        {
            var uriBuilder = new UriBuilder(apiEndpointUrl);
            uriBuilder.Path = uriBuilder.Path.Replace(API_ENDPOINT_PATH, string.Empty);

            return uriBuilder.Uri.ToString();
        }
        
    }
}
