/*
 * Holds the connection options for a management connection as nullable values, so an option that
 * was never set reads as null. Each setter passes the new value, the current field and the
 * property name to InstanceCore.Check and stores what it returns. Context and timeout are not
 * declared here; they come from the base Operation type.
 */
using System.Management;

namespace MelneRio.Collector.Foundation.Apus.Local.Management.Core
{
  internal class Connection : Operation
  {
    private string _Locale;

    private string _Authority;

    /// <summary>
    /// Nullable so that false can be told apart from never set; Full reads this through its own
    /// EnablePrivileges getter.
    /// </summary>
    private bool? _EnablePrivileges;

    private ImpersonationLevel? _ImpersonationLevel;

    private AuthenticationLevel? _AuthenticationLevel;

    public Connection() : base() { }

    public string Locale => _Locale;

    public string Authority => _Authority;

    public bool? EnablePrivileges => _EnablePrivileges;

    public ImpersonationLevel? ImpersonationLevel => _ImpersonationLevel;

    public AuthenticationLevel? AuthenticationLevel => _AuthenticationLevel;

    public void SetLocale(string value)
    {
      _Locale = InstanceCore.Check(value, _Locale, nameof(Locale));
    }

    public void SetAuthority(string value)
    {
      _Authority = InstanceCore.Check(value, _Authority, nameof(Authority));
    }

    public void SetEnablePrivileges(bool value)
    {
      _EnablePrivileges = InstanceCore.Check(value, _EnablePrivileges, nameof(EnablePrivileges));
    }

    public void SetImpersonationLevel(ImpersonationLevel value)
    {
      _ImpersonationLevel = InstanceCore.Check(value, _ImpersonationLevel, nameof(ImpersonationLevel));
    }

    public void SetAuthenticationLevel(AuthenticationLevel value)
    {
      _AuthenticationLevel = InstanceCore.Check(value, _AuthenticationLevel, nameof(AuthenticationLevel));
    }
  }
}
