namespace MelneRio.KeyGenerator
{
	/// <summary>
	/// Static access to one shared key generator for the Hyper-V and SCVMM keys, so that every
	/// collector builds the same key for the same object. The generator keeps no per-call state.
	/// </summary>
	public static class ObjectKeyGenerator
	{
		private static readonly KeyGenerator _keyGenerator = new KeyGenerator();

		public static string GenerateSCVMMServerKey(string serverName)
		{
			return _keyGenerator.GenerateSCVMMServerKey(serverName);
		}

		public static string GenerateHVHostGroupKey(string serverName, string hgGuid)
		{
			return _keyGenerator.GenerateHVHostGroupKey(serverName, hgGuid);
		}

		public static string GenerateHVClusterKey(string clusterName)
		{
			return _keyGenerator.GenerateHVClusterKey(clusterName);
		}

		public static string GenerateHVHostKey(string hostName, string parentKey)
		{
			return _keyGenerator.GenerateHVHostKey(hostName, parentKey);
		}
	}
}
