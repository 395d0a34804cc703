/*
 * Operating system families, where Linux takes the implicit value 2.
 */
namespace MelneRio.Agent.Deployment.Distribution.Models;

public enum OsFamily
{
    Windows = 1,
    Linux
}
