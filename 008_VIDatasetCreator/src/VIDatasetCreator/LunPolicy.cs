/*
 * Plain data holder pairing a key, a host name and a policy value, settable through the
 * three-argument constructor or the properties.
 */
namespace VIDatasetCreator
{
    public class LunPolicy
    {
        public LunPolicy()
        {
        }

        public LunPolicy(string key, string hostName, string policyValue)
        {
            Key = key;
            HostName = hostName;
            PolicyValue = policyValue;
        }

        public string Key { get; set; }

        public string HostName { get; set; }

        public string PolicyValue { get; set; }
    }
}
