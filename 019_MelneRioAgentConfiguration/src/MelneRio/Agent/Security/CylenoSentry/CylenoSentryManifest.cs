using System;

namespace MelneRio.Agent.Security.CylenoSentry;

/// <summary>
/// A Cyleno Sentry signature manifest (*.vsentry, JSON) for the file named FileName.
/// </summary>
public class CylenoSentryManifest
{
	public CylenoSentryManifest(string fileName, string manifestJson)
	{
		FileName = fileName ?? throw new ArgumentNullException(nameof(fileName));
		ManifestJson = manifestJson ?? throw new ArgumentNullException(nameof(manifestJson));
	}

	public string FileName { get; }

	public string ManifestJson { get; }
}
