namespace MelneRio.Agent.Security.CylenoSentry;

/// <summary>
/// Prepares the Cyleno Sentry verifier of this machine before signatures are checked.
/// </summary>
public interface ICylenoSentryInitializer
{
	void Initialize();
}
