using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelneRio.Agent.Security.CylenoSentry;

/// <summary>
/// Checks the Cyleno Sentry signatures (*.vsentry manifests) of a satellite's files: installed in a folder, or
/// still inside a package.
/// </summary>
public interface ICylenoSentrySatelliteChecker
{
	/// <summary>
	/// Set from the agent's Satellites.DisableValidation setting before the host starts.
	/// </summary>
	void SetConfig(bool disableValidation);

	Task<bool> ValidateSignature(string satelliteFolder);

	Task<bool> ValidateSignature(IReadOnlyList<(string Filename, string Manifest)> manifests, IEnumerable<(string Filename, byte[] Content)> files);
}
