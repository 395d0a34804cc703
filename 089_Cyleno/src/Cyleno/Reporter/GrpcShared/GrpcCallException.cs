using System;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// A failed gRPC call as the client sees it: either rebuilt from the "exception" trailer the
	/// server's exception interceptor sends (type name, HTTP code, message, HRESULT), or made on the
	/// client from a transport failure.
	/// </summary>
	public class GrpcCallException: BaseUiException
	{
		public GrpcCallException( string uiText, int? httpCode = null, Exception innerException = null, int? hresult = null )
			: base( uiText, httpCode, innerException, hresult )
		{
		}

		public GrpcCallException( GrpcCallExceptionModel serverException )
			: base( serverException.Message, serverException.HttpCode, null, serverException.HResult )
		{
			TypeName = serverException.TypeName;
		}

		/// <summary>
		/// The JSON body of the "exception" trailer.
		/// </summary>
		public class GrpcCallExceptionModel
		{
			public string TypeName { get; set; }

			public int? HttpCode { get; set; }

			public string Message { get; set; }

			public string StackTrace { get; set; }

			public int? HResult { get; set; }
		}
	}
}
