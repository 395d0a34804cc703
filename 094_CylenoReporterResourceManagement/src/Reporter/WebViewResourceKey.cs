namespace Cyleno.Reporter.ResourceManagement.Reporter;

/// <summary>
/// Key of a web-view resource: the id of the web-view context, compared by value.
/// </summary>
public sealed record WebViewResourceKey(Guid ContextId);
