namespace Collector.ExtPlatform;

public enum PlatformsServiceVersionsEnum
{
	/// <summary>
	/// Stored numbers are fixed; keep them when adding versions.
	/// </summary>
	Legacy = 0,
	V12_5 = 1,
	SomeNew =2,
	// The names the Nutanix tasks and the VM loader use: the first platform service (1.0.1, with 12.0.4), 12.5 and
	// anything newer.
	Ver_12_0_4 = Legacy,
	_1_0_1 = Legacy,
	Ver_12_5_0 = V12_5,
	Ver_Newer = SomeNew
}
