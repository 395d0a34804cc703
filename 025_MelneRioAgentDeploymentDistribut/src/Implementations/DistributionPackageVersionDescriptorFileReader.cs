/*
 * Deserializes a package version descriptor from a JSON file using System.Text.Json default
 * options, which match property names case-sensitively.
 */
using System.Text.Json;
using MelneRio.Agent.Deployment.Distribution.Models;

namespace MelneRio.Agent.Deployment.Distribution.Implementations;

internal class DistributionPackageVersionDescriptorFileReader
{
	/// <summary>
	/// Reads a descriptor from the given file.
	/// </summary>
	public async Task<DistributionPackageVersionDescriptor> ReadFromFileAsync(string path,
		CancellationToken cancellationToken)
	{
		await using var stream = File.OpenRead(path);
		var deserialized =
			await JsonSerializer.DeserializeAsync<DistributionPackageVersionDescriptor>(stream, (JsonSerializerOptions?)null, cancellationToken);
		// A JSON null literal deserializes to null and becomes this exception. Malformed JSON
		// throws from the serializer itself.
		return deserialized ?? throw new Exception("Failed to read the file: " + path);
	}
}
