/*
 * Serializable record wrapping a single authorization code string value.
 */
namespace MelneRio.Agent.Security.IdentityService.Models;

[Serializable]
public record IdentityServiceAuthCode(string Code);
