/*
 * Pack kinds numbered from 1, so the default 0 names no member.
 */
namespace DBReporter.Extension_Module;

public enum ExtensionModuleType
{
    reportpack = 1,
    widgetpack = 2,
    samplepack = 3,
    hotfix = 4,
    resourcepack = 5
}
