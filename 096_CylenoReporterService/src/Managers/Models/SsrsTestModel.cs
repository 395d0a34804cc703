/*
 * Holds a server URI, a user name and a password, with no logic.
 */
namespace Cyleno.Reporter.Service.Managers.Models;

public class SsrsTestModel
{
   public string Uri { get; set; }
   public string UserName { get; set; }
   public string Password { get; set; }
}
