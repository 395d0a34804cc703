/*
 * Directory of the executing assembly, computed once when the class initializes.
 */
using System.IO;
using System.Reflection;

namespace MelneRio.Agent.Host;

internal static class HostConstants
{
    internal static readonly string HomeDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
}
