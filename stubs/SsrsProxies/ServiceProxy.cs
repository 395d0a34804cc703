// Stand-in code: what a generated SSRS proxy has (address, credentials, timeout), calling stubs/SsrsStandIn with one JSON request per method in place of SOAP.
using System;
using System.ComponentModel;
using System.Net;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Reporting.WebForms;
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.SsrsClient
{
    public abstract class ServiceProxy : Component
    {
        public string Url { get; set; }

        public ICredentials Credentials { get; set; }

        public int Timeout { get; set; } = 100000;

        /// <summary>The server's error comes back as the SoapException a SOAP proxy throws, with its rs* code.</summary>
        protected JObject Invoke(string method, object args)
        {
            try
            {
                return ReportServerCall.Invoke(new Uri(Url), Credentials, Timeout, method, args);
            }
            catch (ReportServerException e)
            {
                throw new SoapException(e.Message, new XmlQualifiedName(e.ErrorCode ?? "Server"), e);
            }
        }
    }
}
