using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Security.CylenoSentry;

/// <summary>
/// Checks files against their Cyleno Sentry manifests. The check throws for every file it cannot verify: a file
/// no manifest names, a manifest that is no valid JSON, and (since no Cyleno Sentry verifier is available to this
/// build) every signature, which this checker cannot verify. It throws before it returns, so a caller that does not
/// await the task is refused too.
/// </summary>
public sealed class CylenoSentrySignatureChecker : IDisposable
{
	private readonly ICylenoSentryInitializer _initializer;
	private readonly IReadOnlyList<CylenoSentryManifest> _manifests;
	private readonly ILogger _logger;

	public CylenoSentrySignatureChecker(ICylenoSentryInitializer initializer, IEnumerable<CylenoSentryManifest> manifests, ILogger logger)
	{
		_initializer = initializer;
		_manifests = manifests.ToList();
		_logger = logger;
	}

	public Task CheckFileSignature(string path)
	{
		var fileName = Path.GetFileName(path);
		if (!File.Exists(path))
			throw new FileNotFoundException("The file to check does not exist.", path);
		var manifest = _manifests.FirstOrDefault(m => string.Equals(m.FileName, fileName, StringComparison.OrdinalIgnoreCase)
		                                              || string.Equals(Path.GetFileNameWithoutExtension(m.FileName), fileName, StringComparison.OrdinalIgnoreCase))
		               ?? throw new CylenoSentrySignatureException($"No Cyleno Sentry manifest names {fileName}.");
		try
		{
			using var _ = JsonDocument.Parse(manifest.ManifestJson);
		}
		catch (JsonException ex)
		{
			throw new CylenoSentrySignatureException($"The Cyleno Sentry manifest of {fileName} is not valid JSON.", ex);
		}

		_initializer.Initialize();
		_logger.LogError("The Cyleno Sentry signature of {File} cannot be verified: no Cyleno Sentry verifier is available", path);
		throw new CylenoSentrySignatureException($"The Cyleno Sentry signature of {fileName} cannot be verified: no Cyleno Sentry verifier is available.");
	}

	public void Dispose()
	{
	}
}

public class CylenoSentrySignatureException : Exception
{
	public CylenoSentrySignatureException(string message, Exception? inner = null) : base(message, inner)
	{
	}
}
