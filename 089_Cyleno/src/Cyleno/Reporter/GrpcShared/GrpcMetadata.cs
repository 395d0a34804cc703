using System;
using System.Linq;
using Grpc.Core;
using Newtonsoft.Json;

namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// Call headers that carry a marker rather than a value; each is keyed by its type name.
	/// </summary>
	public static class GrpcMetadata
	{
		/// <summary>
		/// Asks the client logger interceptor to keep the call's headers, request and result out of
		/// the log. The interceptor removes it, so it never reaches the server.
		/// </summary>
		public class HideOperationInLog
		{
			public static implicit operator Metadata.Entry( HideOperationInLog marker )
				=> new Metadata.Entry( KeyOf<HideOperationInLog>(), "1" );
		}

		/// <summary>
		/// The address of the user a call is made for; the reporter's services read it as "RemoteAddress".
		/// </summary>
		public class RemoteAddressHeader
		{
			private readonly string _address;

			public RemoteAddressHeader( string address )
			{
				_address = address;
			}

			public static implicit operator Metadata.Entry( RemoteAddressHeader header )
				=> new Metadata.Entry( "RemoteAddress", header._address );
		}

		/// <summary>
		/// The caller's audit source (T) as JSON, keyed by T's name.
		/// </summary>
		public class AuditSource<T>
		{
			private readonly T _source;

			public AuditSource( T source )
			{
				_source = source;
			}

			public static implicit operator Metadata.Entry( AuditSource<T> header )
				=> new Metadata.Entry( KeyOf<T>(), JsonConvert.SerializeObject( header._source ) );
		}

		/// <summary>
		/// Removes every entry of the marker type T; true when there was one.
		/// </summary>
		public static bool TryRemoveType<T>( this Metadata metadata )
		{
			string key = KeyOf<T>();
			var entries = metadata.Where( e => string.Equals( e.Key, key, StringComparison.OrdinalIgnoreCase ) ).ToList();
			foreach( Metadata.Entry entry in entries )
				metadata.Remove( entry );
			return entries.Count > 0;
		}

		private static string KeyOf<T>() => "x-" + typeof(T).Name.ToLowerInvariant();
	}
}
