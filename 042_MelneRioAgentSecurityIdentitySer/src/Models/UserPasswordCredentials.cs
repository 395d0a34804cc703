/*
 * Pairs a user name and password for remote token requests.
 */
namespace MelneRio.Agent.Security.IdentityService.Models;

public record UserPasswordCredentials(string UserName, string Password);
