/*
 * Uploads a diagnostic file in two HTTP steps and exposes this to COM callers. Each public method
 * builds a small JSON body naming the file and installation, adding either the license or a fixed
 * community edition marker, and hands it to SendDataImpl inside HttpHelper.ExecRequest.
 * SendDataImpl posts that body to the given url and parses the JSON reply. It then PUTs the file's
 * bytes to the "url" in that reply, with the X-Amz-Acl header value taken from the reply's
 * "headers". Both requests share one HttpClient built from the network security policy, and a
 * non-success status on either request throws.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Text;
using MelneRio.NetSec;

namespace MelneRio.Net.DataMining
{
    /// <summary>
    /// COM contract for the upload; the IUnknown-only layout means callers bind through the vtable,
    /// so member order here must stay as it is.
    /// </summary>
    [ComVisible(true)]
    [Guid("E2047FC9-8229-4C01-86F3-51B087155A70")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDataMiningProvider
    {
        void SendData(INetSecPolicy netSecPolicy, string url, string filePath, string installationId, string license);
        void SendCommunityEditionData(INetSecPolicy netSecPolicy, string url, string filePath, string installationId);
    }

    /// <summary>
    /// ClassInterfaceType.None exposes only IDataMiningProvider to COM, so new public methods are
    /// unreachable from COM unless added to the interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("C9866579-96A1-4BD9-BC16-7946EFCD365D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DataMiningProvider : IDataMiningProvider
    {
        public void SendData(INetSecPolicy netSecPolicy, string url, string filePath, string installationId, string license)
        {
            HttpHelper.ExecRequest(() =>
            {
                // Only the bare file name goes into the request body; the full path is used later,
                // to open the file for the PUT.
                using (var content = MakeUploadRequest(Path.GetFileName(filePath), installationId, license))
                {
                    SendDataImpl(netSecPolicy, url, filePath, content);
                }
            });
        }

        public void SendCommunityEditionData(INetSecPolicy netSecPolicy, string url, string filePath, string installationId)
        {
            HttpHelper.ExecRequest(() =>
            {
                using (var content = MakeCommunityEditionUploadRequest(Path.GetFileName(filePath), installationId))
                {
                    SendDataImpl(netSecPolicy, url, filePath, content);
                }
            });
        }

        /// <summary>
        /// The POST must come first because its JSON reply supplies both the PUT target and the ACL
        /// header; the shared client is disposed only after both steps finish.
        /// </summary>
        private static void SendDataImpl(INetSecPolicy netSecPolicy, string url, string filePath, StringContent content)
        {
            using (var http = HttpHelper.CreateHttpClient(netSecPolicy))
            {
                var json = GetUploadRequestOrThrow(http, url, content);
                UploadOrThrow(http, json, filePath);
            }
        }

        private static JObject GetUploadRequestOrThrow(HttpClient http, string url, StringContent content)
        {
            using (var response = http.PostAsync(url, content).GetAwaiter().GetResult())
            {
                ThrowWithDetailedResponseIfError("Failed to upload diagnostic data. Connection cannot be established.", response);
                // The success body must be a JSON object; JObject.Parse throws on anything else,
                // so the PUT is never attempted.
                return JObject.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
            }
        }

        private static void UploadOrThrow(HttpClient http, JObject json, string filePath)
        {
            using (var file = MakeAwsUploadRequest(json, filePath))
            {
                // The PUT target is the "url" field of the first reply; if that field is absent,
                // ToString is called on null and an exception is thrown before any upload.
                using (var response = http.PutAsync(json["url"].ToString(), file).GetAwaiter().GetResult())
                {
                    ThrowWithDetailedResponseIfError("Failed to upload diagnostic data.", response);
                }
            }
        }

        private static void ThrowWithDetailedResponseIfError(string message, HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                return;
            }

            // The reason phrase goes into the outer message, while the server's response body is
            // kept as the inner exception's message for diagnosis.
            throw new Exception(message + " " + response.ReasonPhrase, new Exception(response.Content.ReadAsStringAsync().GetAwaiter().GetResult()));
        }

        private static StringContent MakeUploadRequest(string fileName, string installationId, string license)
        {
            // The license is sent as base64 of its UTF-8 bytes, so "ab" becomes "YWI="; a null
            // license would make Encoding.GetBytes throw before anything is sent.
            var request = new Dictionary<string, string>
            {
                { "filename", fileName },
                { "installationId", installationId },
                { "license", Convert.ToBase64String(Encoding.UTF8.GetBytes(license)) }
            };
            return new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
        }

        private static StringContent MakeCommunityEditionUploadRequest(string fileName, string installationId)
        {
            // Same shape as the licensed body, but a fixed licenseType string takes the place of
            // the encoded license.
            var request = new Dictionary<string, string>
            {
                { "filename", fileName },
                { "installationId", installationId },
                { "licenseType", "Community edition" }
            };
            return new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
        }

        private static StreamContent MakeAwsUploadRequest(JObject json, string filePath)
        {
            // The opened file stream belongs to the StreamContent and is closed when UploadOrThrow
            // disposes it.
            StreamContent content = new StreamContent(File.OpenRead(filePath));
            // The reply may carry the header as an array, and only its first value is used; a
            // missing "headers" object, missing key or empty array all lead to the exception.
            content.Headers.Add("X-Amz-Acl", json["headers"]?["X-Amz-Acl"]?.Values<string>().FirstOrDefault()
                ?? throw new Exception("Failed to perform the operation. Cannot retrieve headers from the response."));
            return content;
        }
    }
}
