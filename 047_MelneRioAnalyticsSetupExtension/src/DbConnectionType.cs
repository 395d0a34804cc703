/*
 * Selects Windows integrated security or SQL login for database connections.
 */
namespace MelneRio.Analytics.SetupExtension;

public enum DbConnectionType {
  WindowsAuthentication,
  SqlAuthentication
};
