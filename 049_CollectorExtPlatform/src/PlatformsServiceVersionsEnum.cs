/*
 * Lists the platform service versions, from the legacy one upward.
 */
namespace Collector.ExtPlatform;

public enum PlatformsServiceVersionsEnum
{
	Legacy = 0,
	V12_5 = 1,
	SomeNew =2,
}
