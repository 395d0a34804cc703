/*
 * Contract for a sink that is handed log messages as plain strings.
 */
namespace MelneRio.Analytics.SetupExtension.Auxiliary.Logger;

internal interface ILogMessageAcceptor {
  public void Accept(string message);
}
