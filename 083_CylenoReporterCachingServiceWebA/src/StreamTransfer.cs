/*
 * Copies a source stream into the HTTP response and then awaits a separate transfer task. Any
 * failure aborts the connection, and the source stream is disposed in every case.
 */
using Microsoft.AspNetCore.Mvc;

namespace Cyleno.Reporter.CachingService.WebApi;

public class StreamTransfer(Stream sourceStream, Task transferTask)
{
	private readonly Stream _sourceStream = sourceStream ?? throw new ArgumentNullException(nameof(sourceStream));
	private readonly Task _transferTask = transferTask ?? throw new ArgumentNullException(nameof(transferTask));

	public async Task DownloadFileCallback(Stream browserStream, ActionContext actionContext)
	{
		var context = actionContext.HttpContext;
		try
		{
			try
			{
				await _sourceStream.CopyToAsync(browserStream, context.RequestAborted);
				// Awaited after the copy so that a failure of this task is also caught below.
				await _transferTask;
			}
			catch
			{
				try
				{
					// Errors thrown by Abort itself are swallowed, so the finally block still
					// disposes the source.
					context.Abort();
				}
				catch
				{
				}
			}
		}
		finally
		{
			await _sourceStream.DisposeAsync();
		}
	}
}
