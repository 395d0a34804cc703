namespace Cyleno.Reporter.Shared.Infos
{
    public class GrpcInformation
    {
        public string Machine { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// gRPC Server port
        /// </summary>
        public int GrpcPort { get; set; }

        /// <summary>
        /// SSL certificate in Base64 format. gRPC requires server with SSL/TLS protection.
        /// </summary>
        public string GrpcCert { get; set; }
    }
}
