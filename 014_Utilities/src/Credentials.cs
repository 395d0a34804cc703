namespace Utilities
{
    /// <summary>
    /// Where and as whom to connect: host, port, user and password of a server.
    /// </summary>
    public class Credentials
    {
        public Credentials()
        {
        }

        public Credentials(string user, string password)
        {
            User = user;
            Password = password;
        }

        public string Host { get; set; }

        public int Port { get; set; }

        public string User { get; set; }

        public string Password { get; set; }
    }
}
