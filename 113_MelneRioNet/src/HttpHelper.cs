using System;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using MelneRio.NetSec;

namespace MelneRio.Net
{
    /// <summary>
    /// HTTP calls under a network security policy: the COM-visible LoadText, and the static helpers the other
    /// classes use (ExecRequest runs a blocking request, retrying it on a failed connection; CreateHttpClient builds
    /// a client whose handler is configured by the policy).
    /// </summary>
    [ComVisible(true)]
    [Guid("6D3E1C52-8B0A-4E47-9C2D-3F5A7B1E9D40")]
    [ClassInterface(ClassInterfaceType.None)]
    public class HttpHelper : IHttpHelper
    {
        private const int Attempts = 3;

        public string LoadText(string url, INetSecPolicy netSecPolicy)
        {
            string text = null;
            ExecRequest(() =>
            {
                using (var http = CreateHttpClient(netSecPolicy, false))
                {
                    text = http.GetStringAsync(url).GetAwaiter().GetResult();
                }
            });
            return text;
        }

        /// <summary>
        /// Runs the request; a connection failure (HttpRequestException) is retried up to three attempts in all.
        /// The exception thrown is the underlying one: a certificate or TLS failure comes out as the
        /// AuthenticationException itself and is not retried.
        /// </summary>
        public static void ExecRequest(Action request)
        {
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    request();
                    return;
                }
                catch (Exception e)
                {
                    var error = Unwrap(e);
                    if (error is HttpRequestException && attempt < Attempts)
                    {
                        continue;
                    }

                    ExceptionDispatchInfo.Capture(error).Throw();
                }
            }
        }

        /// <summary>
        /// forCyleno selects the policy's rules for the suite's own servers (the default) or for other hosts.
        /// </summary>
        public static HttpClient CreateHttpClient(INetSecPolicy netSecPolicy, bool forCyleno = true)
        {
            var handler = new HttpClientHandler();
            netSecPolicy.Configure(handler, forCyleno);
            return new HttpClient(handler, disposeHandler: true);
        }

        private static Exception Unwrap(Exception e)
        {
            if (e is AggregateException aggregate && aggregate.InnerExceptions.Count == 1)
            {
                e = aggregate.InnerException;
            }

            for (var inner = e; inner != null; inner = inner.InnerException)
            {
                if (inner is AuthenticationException)
                {
                    return inner;
                }
            }

            return e;
        }
    }
}
