/*
 * Wraps an HTTP response whose body is a gzip-compressed JSON array and yields its elements one by
 * one as JsonObject values while they are read. The response is not buffered in full. The instance
 * owns the response and releases it in DisposeAsync.
 */
using System.IO.Compression;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    public class HttpStreamResponse : IAsyncEnumerable<JsonObject>, IAsyncDisposable
    {
        private HttpResponseMessage _response;
        private JsonSerializerOptions _serializerOptions;

        public HttpStreamResponse(HttpResponseMessage response, JsonSerializerOptions serializerOptions)
        {
            _response = response;
            _serializerOptions = serializerOptions;
        }

        public async IAsyncEnumerator<JsonObject?> GetAsyncEnumerator(CancellationToken cancellationToken = default)
        {
            // A non-success status throws on the first MoveNextAsync, before any content is read.
            _response.EnsureSuccessStatusCode();

            await using (var stream = await _response.Content.ReadAsStreamAsync(cancellationToken))
            {
                await using (var gzStream = new GZipStream(stream, CompressionMode.Decompress))
                {
                    // A JSON null element in the array comes through as a null item.
                    await using (var jsonEnumerable = JsonSerializer.DeserializeAsyncEnumerable<JsonObject>(gzStream, _serializerOptions, cancellationToken).GetAsyncEnumerator())
                    {
                        while (await jsonEnumerable.MoveNextAsync())
                        {
                            yield return jsonEnumerable.Current;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Disposing the response also releases its content, so enumeration after this call fails.
        /// </summary>
        public ValueTask DisposeAsync()
        {
            _response.Dispose();
            return ValueTask.CompletedTask;
        }
    }
}
