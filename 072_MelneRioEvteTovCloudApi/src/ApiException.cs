/*
 * Turns HTTP responses that lack the expected status into exceptions. ThrowIfErrorAsync returns
 * only on the exact success code. Otherwise it throws an ApiException holding the status, plus the
 * parsed error and its message when the body reads as an XML error document.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using EvteTo.vCloud.Api.Schema;

namespace MelneRio.EvteTo.vCloud.Api
{
    public class ApiException : Exception
    {
        public HttpStatusCode StatusCode { get; }

        /// <summary>
        /// Null when the two-argument constructor is used, which ThrowIfErrorAsync does for empty
        /// or unparseable bodies.
        /// </summary>
        public ErrorType Error { get; }

        public ApiException(string message, HttpStatusCode statusCode) : base(message)
        {
            StatusCode = statusCode;
        }

        public ApiException(string message, HttpStatusCode statusCode, ErrorType error) : base(message)
        {
            StatusCode = statusCode;
            Error = error;
        }

        public static async Task ThrowIfErrorAsync(HttpResponseMessage response, HttpStatusCode successCode)
        {
            // Only an exact match counts, so when 204 is expected a 200 still goes on to throw.
            if (response.StatusCode == successCode)
                return;

            // A missing Content-Length reads as 0 here, so such a response gets a status-line
            // message such as "404 Not Found" without its body being read.
            if (response.Content.Headers.ContentLength.GetValueOrDefault() == 0)
                throw new ApiException($"{(int) response.StatusCode} {response.ReasonPhrase}", response.StatusCode);

            ErrorType error;
            try
            {
                using (Stream stream = await response.Content.ReadAsStreamAsync())
                {
                    var settings = new XmlReaderSettings {DtdProcessing = DtdProcessing.Ignore};
                    using (XmlReader xmlReader = XmlReader.Create(stream, settings))
                    {
                        var serializer = new XmlSerializer(typeof(ErrorType));
                        error = (ErrorType) serializer.Deserialize(xmlReader);
                    }
                }
            }
            catch
            {
                // Any read or deserialization failure is dropped and replaced by the status-line
                // exception, so the caller still sees the HTTP status.
                throw new ApiException($"{(int) response.StatusCode} {response.ReasonPhrase}", response.StatusCode);
            }

            throw new ApiException(error.message, response.StatusCode, error);
        }
    }
}
