/*
 * Holds a username and password pair as plain strings. The constructor sets both through the
 * property setters, and nothing is validated, so null or empty values are stored exactly as given.
 */
namespace ConnectionTester
{
    /// <summary>
    /// Class handling credentials, username and password
    /// </summary>
    public class Credentials
    {

        private string m_Username;
        private string m_Password;


        public Credentials(string User, string Pass)
        {
            Username = User;
            Password = Pass;
        }

        #region Properties
        public string Username
        {
            get { return m_Username; }
            set { m_Username = value; }
        }

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }
        #endregion
    }
}
