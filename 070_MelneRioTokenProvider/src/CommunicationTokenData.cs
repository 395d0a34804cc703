/*
 * Carries only a caller identity string, set after parameterless construction.
 */
namespace MelneRio.TokenProvider;

public class CommunicationTokenData
{
  public string CallerIdentity
  {
    get; set;
  }

  public CommunicationTokenData()
  {

  }
}
