/*
 * Holds the fixed settings for one service connection and builds its endpoint URL once, in the
 * constructor.
 */
using System;

namespace Cyleno.Visoap
{
   public class CServiceConnSpec
   {
      public string Host { get; }

      public int Port { get; }

      public string User { get; }

      public string Password { get; }

      public string Url { get; }

      public TimeSpan Timeout { get; }

      public CServiceConnSpec(
          string host,
          int port,
          string user,
          string password,
          TimeSpan timeout)
      {
         this.Host = host;
         this.Port = port;
         this.User = user;
         this.Password = password;
         this.Timeout = timeout;

         UriBuilder builder = new UriBuilder(); // for IPv6 support

         builder.Host = this.Host;
         builder.Port = this.Port;
         builder.Path = "sdk";
         builder.Scheme = "https";

         this.Url = builder.Uri.ToString();
      }
   }
}
