/*
 * Carries a server URI, credentials and an enable flag as plain settable properties.
 */
namespace Cyleno.Reporter.Service.Managers.Models;

public class SetSsrsSettingsDto
{
   public string Uri { get; set; }
   public string UserName { get; set; }
   public string Password { get; set; }
   public bool Enable { get; set; }
}
