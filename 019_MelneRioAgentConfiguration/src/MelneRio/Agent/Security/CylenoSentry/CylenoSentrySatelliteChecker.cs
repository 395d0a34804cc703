using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Security.CylenoSentry;

/// <summary>
/// Satellite signatures are checked by the shared Cyleno Sentry library. While validation is on and the library
/// is not loaded (see CylenoSentryInitializer), no signature counts as valid; Satellites.DisableValidation turns
/// validation off.
/// </summary>
internal class CylenoSentrySatelliteChecker : ICylenoSentrySatelliteChecker
{
    private bool _disableValidation;

    public void SetConfig(bool disableValidation)
    {
        _disableValidation = disableValidation;
    }

    public Task<bool> ValidateSignature(string satelliteFolder)
    {
        return Task.FromResult(Validate(satelliteFolder));
    }

    public Task<bool> ValidateSignature(IReadOnlyList<(string Filename, string Manifest)> manifests, IEnumerable<(string Filename, byte[] Content)> files)
    {
        return Task.FromResult(Validate($"package ({manifests.Count} signature manifests)"));
    }

    private bool Validate(string what)
    {
        if (_disableValidation)
        {
            CylenoSentryInitializer.Logger?.LogWarning("Signature validation is disabled; {What} is not checked", what);
            return true;
        }

        CylenoSentryInitializer.Logger?.LogError("Cannot validate the signatures of {What}: the shared CylenoSentry library is not loaded", what);
        return false;
    }
}
