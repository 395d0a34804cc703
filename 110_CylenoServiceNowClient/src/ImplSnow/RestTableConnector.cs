/*
 * Reads and writes ServiceNow Table API records for model types, deriving each type's table name
 * and field list by reflection once and caching them in a static map shared by all instances. Each
 * public method builds an absolute URI from the instance URL, a path under the table base and a
 * query limited to the model's fields with plain reference values, then sends it through the REST
 * connector. Each request's token is linked to both the caller's token and the instance's dispose
 * token. Non-success statuses become SNowInvalidOperationException, except that a 404 gives null
 * in the two single-record lookups.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

using JetBrains.Annotations;

using Microsoft.Extensions.Logging;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Cyleno.ServiceNow.Client.ImplSnow.Rest;
using Cyleno.ServiceNow.Client.Tables;

namespace Cyleno.ServiceNow.Client.ImplSnow
{
	internal class RestTableConnector : IDisposable
	{
		[NotNull] private readonly IRestConnector  _restConnector;
		[NotNull] private readonly SNowClientOptions _clientOptions;
		[NotNull] private readonly ILogger         _log;

		/// <summary>
		/// Its token is linked into every request's token; after Dispose, reading it throws
		/// ObjectDisposedException, so no method may be called once the instance is disposed.
		/// </summary>
		[NotNull] private readonly CancellationTokenSource _disposeCts = new CancellationTokenSource();

		/// <summary>
		/// Per-model metadata; FieldsQuery is a ready-made "sysparm_fields=..." fragment appended
		/// to request queries.
		/// </summary>
		private class TableInfo
		{
			public string                          TableName   { get; set; }
			public IReadOnlyCollection< string > Fields      { get; set; }
			public string                          FieldsQuery { get; set; }
		}

		/// <summary>
		/// Static, so the cache outlives instances; under concurrency GetOrAdd may run
		/// ReadTableInfo twice for one type, but only one result is stored.
		/// </summary>
		private static readonly ConcurrentDictionary< Type, TableInfo > TableInfos = new ConcurrentDictionary< Type, TableInfo >();
		private const          string                                   TablePathBase = "/api/now/table/";

		public RestTableConnector( [NotNull] IRestConnector restConnector, [NotNull] SNowClientOptions clientOptions, [NotNull] ILogger< RestTableConnector > log )
		{
			_restConnector = restConnector ?? throw new ArgumentNullException( nameof( restConnector ) );
			_clientOptions = clientOptions ?? throw new ArgumentNullException( nameof( clientOptions ) );
			_log           = log;
			_log.Trace( "Created" );
		}
		/// <summary>
		/// If ReadTableInfo throws, nothing is cached and the next call for that type tries again.
		/// </summary>
		TableInfo GetTableInfo( Type modelType ) => TableInfos.GetOrAdd( modelType, ReadTableInfo );

		/// <summary>
		/// Gets one record by sys_id from T's table; the URL-encoded id becomes the last path
		/// segment, and setting Path replaces any path already in InstanceUrl.
		/// </summary>
		public async Task< T > FindByIdAsync< T >( string sysId, CancellationToken cancelT ) where T : class
		{
			var request = new RestRequest
			{
				Method = HttpMethod.Get,
				UriRelative = new UriBuilder( _clientOptions.InstanceUrl )
				{
					Path  = TablePathBase + GetTableInfo( typeof( T ) ).TableName + "/" + HttpUtility.UrlEncode( sysId ),
					Query = "sysparm_exclude_reference_link=true&" + GetTableInfo( typeof( T ) ).FieldsQuery,
				}.Uri
			};

			// The linked source is disposed by the using when the method ends, after the awaited
			// send completes.
			using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource( cancelT, _disposeCts.Token );
			var response = await _restConnector.SendAsync< T >( request, linkedCts.Token ).ConfigureAwait( false );
			// A missing record is reported as null rather than an error, and this check must
			// precede the success check, which would otherwise throw.
			if( response.StatusCode == HttpStatusCode.NotFound )
				return null;

			if( !response.IsSuccessStatusCode )
				throw new SNowInvalidOperationException( response.Error, statusCode: ( int )response.StatusCode );

			return response.Value;
		}

		/// <summary>
		/// Returns the first record matching an encoded query; sysparm_limit=1 makes the server
		/// send at most one, but the body is still a list.
		/// </summary>
		public async Task< T > FindAsync< T >( string query, CancellationToken cancelT ) where T : class
		{
			var request = new RestRequest
			{
				Method = HttpMethod.Get,
				UriRelative = new UriBuilder( _clientOptions.InstanceUrl )
				{
					Path  = TablePathBase + GetTableInfo( typeof( T ) ).TableName,
					Query = "sysparm_exclude_reference_link=true" +
					        "&" + GetTableInfo( typeof( T ) ).FieldsQuery +
					        "&sysparm_limit=1" +
					        query.IfNotEmpty( q => "&sysparm_query=" + HttpUtility.UrlEncode( q ) )
				}.Uri
			};

			using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource( cancelT, _disposeCts.Token );
			var response = await _restConnector.SendAsync< List< T > >( request, linkedCts.Token ).ConfigureAwait( false );
			if( response.StatusCode == HttpStatusCode.NotFound )
				return null;

			if( !response.IsSuccessStatusCode )
				throw new SNowInvalidOperationException( response.Error, statusCode: ( int )response.StatusCode );

			// Both an empty list and a null body give null.
			return response.Value?.FirstOrDefault();
		}

		/// <summary>
		/// maxCount is a nullable int, and null &gt; 0 is false, so null, zero or negative send no
		/// limit; 50 appends "&amp;sysparm_limit=50". Unlike the Find methods, a 404 here throws.
		/// </summary>
		public async Task< IReadOnlyCollection< T > > GetListAsync< T >( string filter, int? maxCount, CancellationToken cancelT ) where T : class 
		{
			var request = new RestRequest
			{
				Method = HttpMethod.Get,
				UriRelative = new UriBuilder( _clientOptions.InstanceUrl )
				{
					Path  = TablePathBase + GetTableInfo( typeof( T ) ).TableName,
					Query = "sysparm_exclude_reference_link=true&" + 
					        GetTableInfo( typeof( T ) ).FieldsQuery +
					        filter.IfNotEmpty( q => "&sysparm_query=" + HttpUtility.UrlEncode( q ) ) +
					        ( maxCount > 0 ? $"&sysparm_limit={maxCount}" : "" )
				}.Uri
			};

			using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource( cancelT, _disposeCts.Token );
			var response = await _restConnector.SendAsync< List< T > >( request, linkedCts.Token ).ConfigureAwait( false );
			if( !response.IsSuccessStatusCode )
				throw new SNowInvalidOperationException( response.Error, statusCode: ( int )response.StatusCode );

			// Callers always get a collection or an exception, never null.
			if( response.Value == null )
				throw new InvalidOperationException( "Response.Value is null" );

			return response.Value;
		}

		/// <summary>
		/// Posts the record as the body to T's table and returns the created record as the server
		/// echoes it, limited to T's fields.
		/// </summary>
		public async Task< T > CreateAsync< T >( JObject record, CancellationToken cancelT )
		{
			var request = new RestRequest
			{
				Method = HttpMethod.Post,
				UriRelative = new UriBuilder( _clientOptions.InstanceUrl )
				{
					Path  = TablePathBase + GetTableInfo( typeof( T ) ).TableName,
					Query = "sysparm_exclude_reference_link=true&" + GetTableInfo( typeof( T ) ).FieldsQuery
				}.Uri,
				Content = record
			};

			using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource( cancelT, _disposeCts.Token );
			var response = await _restConnector.SendAsync< T >( request, linkedCts.Token ).ConfigureAwait( false );
			if( !response.IsSuccessStatusCode )
				throw new SNowInvalidOperationException( response.Error, statusCode: ( int )response.StatusCode );

			return response.Value;
		}

		public async Task< T > UpdateAsync< T >( JObject record, CancellationToken cancelT )
		{
			// The record's own sys_id picks which record the PUT replaces, so a record without one
			// is rejected before any request is sent.
			if( !record.TryGetString( "sys_id", out string sysId ) )
				throw new InvalidOperationException( "Failed to find property \"sys_id\" in the model" );

			var request = new RestRequest
			{
				Method = HttpMethod.Put,
				UriRelative = new UriBuilder( _clientOptions.InstanceUrl )
				{
					Path        = TablePathBase + GetTableInfo( typeof( T ) ).TableName + "/" + HttpUtility.UrlEncode( sysId ),
					Query = "sysparm_exclude_reference_link=true&" + GetTableInfo( typeof( T ) ).FieldsQuery
				}.Uri,
				Content = record
			};

			using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource( cancelT, _disposeCts.Token );
			var response = await _restConnector.SendAsync< T >( request, linkedCts.Token ).ConfigureAwait( false );
			if( !response.IsSuccessStatusCode )
				throw new SNowInvalidOperationException( response.Error, statusCode: ( int )response.StatusCode );

			return response.Value;
		}

		/// <summary>
		/// No field list is sent; the body is read only as a JToken and discarded, so only the
		/// status decides success.
		/// </summary>
		public async Task Delete< T >( string sysId, CancellationToken cancelT )
		{
			if( sysId.IsEmpty() )
				throw new InvalidOperationException( "Property \"sys_id\" is empty" );

			var request = new RestRequest
			{
				Method = HttpMethod.Delete,
				UriRelative = new UriBuilder( _clientOptions.InstanceUrl )
				{
					Path = TablePathBase + GetTableInfo( typeof( T ) ).TableName + "/" + HttpUtility.UrlEncode( sysId ),
				}.Uri
			};

			using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource( cancelT, _disposeCts.Token );
			var response = await _restConnector.SendAsync< JToken >( request, linkedCts.Token ).ConfigureAwait( false );
			if( !response.IsSuccessStatusCode )
				throw new SNowInvalidOperationException( response.Error, statusCode: ( int )response.StatusCode );
		}

		/// <summary>
		/// Reads sys_choice-style rows through SysChoiceRecord's table mapping; "^" joins
		/// conditions, so tableName "incident" and fieldName "state" give
		/// sysparm_query=name%3dincident%5eelement%3dstate.
		/// </summary>
		public async Task< IReadOnlyCollection< SysChoiceRecord > > GetFieldChoices( string tableName, string fieldName, CancellationToken cancel = default )
		{
			var request = new RestRequest
			{
				Method = HttpMethod.Get,
				UriRelative = new UriBuilder( _clientOptions.InstanceUrl )
				{
					Path  = TablePathBase + GetTableInfo( typeof( SysChoiceRecord ) ).TableName,
					Query = "sysparm_exclude_reference_link=true" +
					        "&" + GetTableInfo( typeof( SysChoiceRecord ) ).FieldsQuery +
					        $"&sysparm_query={HttpUtility.UrlEncode( $"name={tableName}^element={fieldName}" )}"
				}.Uri
			};

			using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource( cancel, _disposeCts.Token );
			var response = await _restConnector.SendAsync< List< SysChoiceRecord > >( request, linkedCts.Token ).ConfigureAwait( false );
			if( !response.IsSuccessStatusCode )
				throw new SNowInvalidOperationException( response.Error, statusCode: ( int )response.StatusCode );

			return response.Value;
		}

		/// <summary>
		/// The table name comes from JsonObjectAttribute.Id, and a model without that attribute
		/// fails here for every method that uses it.
		/// </summary>
		private static TableInfo ReadTableInfo( Type modelType )
		{
			string? tableName = modelType.GetCustomAttribute< JsonObjectAttribute >()?.Id;
			if( tableName == null )
				throw new InvalidOperationException( "Failed to find JsonObjectAttribute in " + modelType.Name );

			// Takes each public property's JSON name, or the CLR name when no JsonProperty
			// attribute exists; an attribute with an empty name is dropped by the filter, since ??
			// does not replace "". A property SysId marked "sys_id" plus an unmarked Number give
			// "sys_id,Number".
			var fields = modelType.GetProperties()
				.Select( prop => prop.GetCustomAttribute< JsonPropertyAttribute >()?.PropertyName ?? prop.Name )
				.Where( name => !string.IsNullOrEmpty( name ) )
				.ToList();

			return new TableInfo
			{
				TableName = tableName,
				Fields    = fields,
				FieldsQuery  = "sysparm_fields=" + HttpUtility.UrlEncode( string.Join( ",", fields ) )
			};
		}

		/// <summary>
		/// Disposes the token source without cancelling it.
		/// </summary>
		public void Dispose()
		{
			_log.Trace( "Dispose" );
			_disposeCts.Dispose();
		}
	}
}
