/*
 * Provides gRPC helper extensions: writing to and reading from async streams, listing and
 * formatting X.509 certificate details, and reading a bearer token from server request headers.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Grpc.Core;
using Cyleno.Reporter.Shared;

namespace Cyleno.Reporter.GrpcShared
{
	public static class GrpcExtensions
	{
		/// <summary>
		/// Each write is awaited before the next starts, so elements go out in enumeration order.
		/// </summary>
		public static async Task WriteAllAsync<T>( this IAsyncStreamWriter<T> streamWriter, IEnumerable<T> elements )
			where T : class
		{
			foreach( T item in elements )
			{
				await streamWriter.WriteAsync( item ).ConfigureAwait( false );
			}
		}

		/// <summary>
		/// Reads until MoveNext returns false and buffers the whole stream in memory.
		/// </summary>
		public static async Task<List<T>> ToListAsync<T>( this IAsyncStreamReader<T> streamReader )
			where T : class
		{
			List<T> result = new List<T>();
			while( await streamReader.MoveNext().ConfigureAwait( false ) )
			{
				result.Add( streamReader.Current );
			}

			return result;
		}

		public static (List<string> dnsNames, List<string> ipAddress) ParseCertSan( this X509Certificate2 cert )
		{
			List<(bool isIp, string addr)> domains = ( cert.Extensions.Cast<X509Extension>()
			                                             .Where( n => string.Equals( n.Oid.Value, "2.5.29.17",
				                                             StringComparison.OrdinalIgnoreCase ) )
			                                             .Select( n => new AsnEncodedData( n.Oid, n.RawData ) )
			                                             .Select( n => n.Format( true ) ).FirstOrDefault() ?? "" )
			                                 .Split( new[] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries )
			                                 .Select( line => Regex.Match( line, @"^.+=\s*([^()]+\()?(?<addr>[^()]+)\)?\s*$" )
			                                                       .Groups["addr"].Value
			                                                       .Trim() )
			                                 .Where( v => !string.IsNullOrEmpty( v ) )
			                                 .Distinct( StringComparer.InvariantCultureIgnoreCase )
			                                 .Select( n => (isIp: IPAddress.TryParse( n, out _ ), addr: n) )
			                                 .ToList();

			IdnMapping idn = new IdnMapping();
			// Punycode names are converted to Unicode, so "xn--bcher-kva.example" becomes
			// "bücher.example". Values that IPAddress.TryParse accepts go to the IP list instead.
			List<string> dnsNames = domains.Where( l => l.isIp == false ).Select( l => idn.GetUnicode( l.addr ) ).ToList();
			List<string> ipAddress = domains.Where( l => l.isIp ).Select( l => l.addr ).ToList();
			return (dnsNames, ipAddress);
		}

		/// <summary>
		/// Returns a one-line summary; the friendly name appears only when non-empty, and NotAfter
		/// uses the universal sortable "u" format.
		/// </summary>
		public static string CertToShortString( this X509Certificate2 cert )
		{
			if( cert == null )
				return "N/A";

			StringBuilder builder = new StringBuilder();
			if( cert.FriendlyName.NotEmpty() )
				builder.Append( "'" + cert.FriendlyName + "' " );

			builder.Append( "Subject: '" + cert.Subject + "'" );
			builder.Append( " Thumbprint: '" + cert.Thumbprint + "'" );
			builder.Append( $" Not After: '{cert.NotAfter:u}'" );

			return builder.ToString();
		}

		public static string CertToString( this X509Certificate2 cert, int tabs = 0 )
		{
			if( cert == null )
				return "N/A";

			StringBuilder builder = new StringBuilder();

			builder.Append( '\t', tabs ).AppendLine( "Name: '" + cert.FriendlyName + "'" );
			builder.Append( '\t', tabs ).AppendLine( "Subject: '" + cert.Subject + "'" );
			builder.Append( '\t', tabs ).AppendLine( "Issuer: '" + cert.Issuer + "'" );
			builder.Append( '\t', tabs ).AppendLine( "Serial Number: '" + cert.SerialNumber + "'" );
			builder.Append( '\t', tabs ).AppendLine( $"Not Before: '{cert.NotBefore:u}'" );
			builder.Append( '\t', tabs ).AppendLine( $"Not After: '{cert.NotAfter:u}'" );
			builder.Append( '\t', tabs ).AppendLine( "Thumbprint: '" + cert.Thumbprint + "'" );
			X509ExtensionEnumerator enumerator = cert.Extensions.GetEnumerator();
			while( enumerator.MoveNext() )
			{
				X509Extension ext = enumerator.Current;
				// The name line is appended before Format runs. If Format throws
				// CryptographicException, that extension keeps its name line with no value below
				// it.
				try
				{
					builder.Append( '\t', tabs ).Append( ext.Oid.FriendlyName ).AppendLine( ":" );
					// Continuation lines of a multi-line value are indented one tab deeper than
					// the extension name.
					builder.Append( '\t', tabs + 1 ).AppendLine( ext.Format( true ).TrimEnd( '\n', '\r' )
					                                                .Replace( "\n", "\n" + new string( '\t', tabs + 1 ) ) );
				}
				catch( CryptographicException )
				{
				}
			}

			return builder.ToString().TrimEnd( '\r', '\n' );
		}

		/// <summary>
		/// Tries to extract an access token from a request
		/// </summary>
		public static string TryGetAccessToken( this ServerCallContext context )
		{
			// A missing header yields null. A value without the "Bearer " prefix is returned as it
			// is, and a prefixed value is stripped and trimmed before going through EmptyToNull.
			string bearerAuthString = context.RequestHeaders.GetValue( "Authorization" );
			if( bearerAuthString != null && bearerAuthString.StartsWith( "Bearer ", StringComparison.OrdinalIgnoreCase ) )
			{
				bearerAuthString = bearerAuthString.Substring( "Bearer ".Length ).Trim();
			}

			return bearerAuthString.EmptyToNull();
		}
	}
}
