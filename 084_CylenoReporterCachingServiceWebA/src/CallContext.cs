/*
 * Keeps named values per async flow. Each name owns one shared AsyncLocal slot, so a value set in
 * one call chain is seen by its continuations but not by concurrent flows. Names never set read as
 * null.
 */
using System.Collections.Concurrent;
using System.Threading;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
  public static class CallContext
  {
    private static ConcurrentDictionary<string, AsyncLocal<object>> state = new ConcurrentDictionary<string, AsyncLocal<object>>();

    public static void SetData( string name, object data )
    {
      state.GetOrAdd( name, _ => new AsyncLocal<object>() ).Value = data;
    }

    public static object GetData( string name )
    {
      return state.TryGetValue( name, out AsyncLocal<object> data ) ? data.Value : null;
    }
  }
}
