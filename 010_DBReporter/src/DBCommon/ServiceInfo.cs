namespace DBCommon
{
    /// <summary>
    /// Plain holder of service details; every string starts as empty rather than null, so readers
    /// can format or compare fields without null checks even when a value was never set.
    /// </summary>
    public class ServiceInfo
    {
        /// <summary>
        /// Contains string representation of product's name.
        /// </summary>
        public string DisplayName
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }

        /// <summary>
        /// Contains string representation of product's version.
        /// </summary>
        public string Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// <summary>
        /// Contains string representation of product's log directory.
        /// </summary>
        public string LogPath
        {
            get { return m_LogPath; }
            set { m_LogPath = value; }
        }

        /// <summary>
        /// Unlike the other properties, this one carries no summary, but it follows the same
        /// empty-string default.
        /// </summary>
        public string MachineName
        {
            get { return m_MachineName; }
            set { m_MachineName = value; }
        }

        private string m_DisplayName = string.Empty;
        private string m_Version = string.Empty;
        private string m_LogPath = string.Empty;
        private string m_MachineName = string.Empty;
    }        
}
