// Stand-in for the single-use COM host: the remote performance monitor's outer object, which forwards every call to a monitor (004's RpmClass) made for it alone, in the caller's process.
using RemotePerformanceMonitor;

namespace Cyleno.ComHostSingleuse
{
    public class RpmOuterClass : IRpm
    {
        private readonly IRpm m_Inner = new RpmClass();

        public void Connect(string i_MachineName, int i_Port, string i_UserName, string i_Password, string i_PrivateKey, string i_PrivateKeyPassword) =>
            m_Inner.Connect(i_MachineName, i_Port, i_UserName, i_Password, i_PrivateKey, i_PrivateKeyPassword);

        public void Disconnect() => m_Inner.Disconnect();

        public IPerfObjectMonitorManager CreateMonitor(int i_ObjectType) => m_Inner.CreateMonitor(i_ObjectType);

        public IPerfObjectMonitorManager CreateMonitorByName(string i_ObjectName) => m_Inner.CreateMonitorByName(i_ObjectName);

        public void Update() => m_Inner.Update();

        public object UpdateSync() => m_Inner.UpdateSync();

        public bool IsMonitorExists(int i_ObjectType) => m_Inner.IsMonitorExists(i_ObjectType);

        public bool IsMonitorExistsByName(string i_ObjectName) => m_Inner.IsMonitorExistsByName(i_ObjectName);

        public string ExecuteCommand(string i_Command) => m_Inner.ExecuteCommand(i_Command);

        public bool AddAdminConnection { get => m_Inner.AddAdminConnection; set => m_Inner.AddAdminConnection = value; }

        public bool AddSuffixToInstanceIfAvail { get => m_Inner.AddSuffixToInstanceIfAvail; set => m_Inner.AddSuffixToInstanceIfAvail = value; }

        public bool SkipTotalInstances { get => m_Inner.SkipTotalInstances; set => m_Inner.SkipTotalInstances = value; }
    }
}
