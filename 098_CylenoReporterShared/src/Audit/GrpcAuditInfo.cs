using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Audit
{
    /// <summary>
    /// Audit data a gRPC caller sends in the "custom-audit-data" header as JSON: the user the call
    /// is made for and that user's address, so that the audit names the user and not the caller.
    /// </summary>
    public class GrpcAuditInfo
    {
        public class AuditUserInfo
        {
            public string UserName { get; set; }

            public string UserSid { get; set; }
        }

        public AuditUserInfo UserInfo { get; set; }

        public string UserRemoteAddress { get; set; }

        public static GrpcAuditInfo FromJson(string json)
        {
            return JsonConvert.DeserializeObject<GrpcAuditInfo>(json);
        }
    }
}
