/*
 * Carries a cookie across WCF calls through a shared CookieJar. After each reply, a non-empty
 * Set-Cookie header replaces the jar's content. Before each request, a non-empty jar value is
 * added as a Cookie header, and the HTTP request property is created first when the message has
 * none. Replies without an HTTP property or a Set-Cookie header leave the jar unchanged, and both
 * hooks return null, so no correlation state is passed.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace MelneRio.NetSec.Wcf.Evteto
{
    public class CookieManagerMessageInspector : IClientMessageInspector
    {
        private readonly CookieJar _cookieJar;

        public CookieManagerMessageInspector(CookieJar cookieJar)
        {
            this._cookieJar = cookieJar;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            if (reply.Properties[HttpResponseMessageProperty.Name] is HttpResponseMessageProperty httpResponseMessagePropery)
            {
                string setCookie = httpResponseMessagePropery.Headers[HttpResponseHeader.SetCookie];
                if (!String.IsNullOrEmpty(setCookie))
                {
                    this._cookieJar.Cookies = setCookie;
                }
            }
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            if (string.IsNullOrEmpty(this._cookieJar.Cookies))
            {
                return null;
            }

            if (!request.Properties.ContainsKey(HttpRequestMessageProperty.Name))
            {
                request.Properties.Add(HttpRequestMessageProperty.Name, new HttpRequestMessageProperty());
            }
            ((HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name]).Headers.Add(HttpRequestHeader.Cookie, this._cookieJar.Cookies);

            return null;
        }
    }
}
