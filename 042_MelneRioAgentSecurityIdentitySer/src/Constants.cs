/*
 * Holds the default client identifier used when registering the factory.
 */
namespace MelneRio.Agent.Security.IdentityService;

internal class Constants
{
    internal const string IdentityServiceClientId = @"cyleno-one"; 
}
