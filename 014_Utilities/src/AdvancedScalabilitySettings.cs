/*
 * Returns three timeouts that are non-zero only while the shared, writable AdvancedScalability
 * flag equals 1 (3600, 7200 and 12), and 0 for any other value.
 */
namespace Utilities
{
    public static class AdvancedScalabilitySettings
    {
        public static byte AdvancedScalability = 0;

        public static int GetVmsnapshottimeout
        {
            get { return (AdvancedScalability == (byte)1) ? 3600 : 0; }
        }

        public static int Dashboardcapturetimeout
        {
            get { return (AdvancedScalability == (byte)1) ? 7200 : 0; }
        }

        public static int Collectthreadtimeout
        {
            get { return (AdvancedScalability == (byte)1) ? 12 : 0; }
        }
    }
}
