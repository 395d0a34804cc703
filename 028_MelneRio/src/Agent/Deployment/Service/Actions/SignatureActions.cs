using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Common;

namespace MelneRio.Agent.Deployment.Service.Actions
{
    /// <summary>
    /// Arguments: file, trusted signers (a JSON array of subject names or thumbprints), revocation offline (0/1).
    /// Result: SignatureCheck, true only when the file's Authenticode signature was verified through wintrust.dll;
    /// a signature that cannot be verified on this machine counts as invalid.
    /// </summary>
    internal class CheckFileSignatureAction : IDeployAction
    {
        private readonly ILogger _log;
        private string _filePath;
        private string[] _trusted;
        private int _revocationOffline;

        public CheckFileSignatureAction(ILogger log)
        {
            _log = log;
        }

        public void SetArguments(string[] args)
        {
            if (args.Length < 2)
                throw new GInvalidParameterException("args", (object)string.Join(" ", args));
            _filePath = Path.GetFullPath(args[0]);
            _trusted = JsonSerializer.Deserialize<string[]>(args[1]) ?? Array.Empty<string>();
            _revocationOffline = int.Parse(args.GetAt(2, "0"));
        }

        public Dictionary<string, object> ExecuteAction()
        {
            bool valid;
            try
            {
                valid = FileSignatureTool.Validate(_trusted, _filePath, _revocationOffline, _log);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                _log.LogError("The signature of {File} cannot be verified on this machine: {Error}", _filePath, ex.Message);
                valid = false;
            }
            _log.LogInformation("Signature of {File}: {Valid}", _filePath, valid ? "valid" : "NOT valid");
            return new Dictionary<string, object> { { "SignatureCheck", valid } };
        }
    }

    /// <summary>
    /// Arguments: file, Cyleno Sentry manifest. Result: SignatureCheck. This service has no Cyleno Sentry
    /// verifier, so it can verify no manifest: the result is always false (the file is refused), after checking
    /// that both files are there.
    /// </summary>
    internal class CheckCylenoSentrySignatureAction : IDeployAction
    {
        private readonly ILogger _log;
        private string _filePath;
        private string _manifestPath;

        public CheckCylenoSentrySignatureAction(ILogger log)
        {
            _log = log;
        }

        public void SetArguments(string[] args)
        {
            if (args.Length < 2)
                throw new GInvalidParameterException("args", (object)string.Join(" ", args));
            _filePath = Path.GetFullPath(args[0]);
            _manifestPath = Path.GetFullPath(args[1]);
        }

        public Dictionary<string, object> ExecuteAction()
        {
            if (!File.Exists(_filePath))
                throw new GInvalidParameterException("file", (object)_filePath);
            if (!File.Exists(_manifestPath))
                throw new GInvalidParameterException("manifest", (object)_manifestPath);
            _log.LogError("The Cyleno Sentry signature of {File} cannot be verified: no Cyleno Sentry verifier is available to this service", _filePath);
            return new Dictionary<string, object> { { "SignatureCheck", false } };
        }
    }
}
