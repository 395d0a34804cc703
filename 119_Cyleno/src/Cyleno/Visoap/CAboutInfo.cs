/*
 * Copies the API version, full name and instance UUID out of an AboutInfo object into a wrapper
 * whose values are set once, through Create.
 */
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
	public class CAboutInfo
	{
		public string ApiVersion { get; }
		public string FullName { get; }
		public string InstanceUuid { get; }


		private CAboutInfo(string apiVersion, string fullName, string instanceUuid)
		{
			ApiVersion		= apiVersion;
			FullName		= fullName;
			InstanceUuid	= instanceUuid;
		}

		public static CAboutInfo Create(AboutInfo about)
		{
			return new CAboutInfo(about.apiVersion, about.fullName, about.instanceUuid);
		}
	}
}
