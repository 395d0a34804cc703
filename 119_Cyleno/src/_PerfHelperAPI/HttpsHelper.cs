/*
 * Downloads the text at a URL with WebClient, reading the whole response stream into one string.
 */
using Net.Security;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace _PerfHelperAPI
{
   public class HttpsHelper : IHttpsHelper {
      public string LoadText(string i_Url) {
         WebClient client = new WebClient();

         return new StreamReader(client.OpenRead(i_Url)).ReadToEnd();
      }
   }
}
