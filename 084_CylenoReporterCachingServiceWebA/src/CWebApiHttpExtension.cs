/*
 * Extension helpers for error responses on HttpResponseMessage. Status codes map to error codes,
 * and the request's content type chooses XML or JSON for an Error body. An X-ErrorHandled header
 * marks a response as already handled. CExceptionHandlerAttribute uses ToErrorCode to build its
 * error body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Mime;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   internal static class CWebApiHttpExtension
   {
      #region WebApiHelperExtension

      internal static Models.Error.ErrorCodeEnum ToErrorCode( this HttpStatusCode statusCodes )
      {
         // Only 401 and 403 map to AccessDenied; every other code, including 404 and 500, maps to
         // ServiceUnavailable.
         return statusCodes == HttpStatusCode.Unauthorized || statusCodes == HttpStatusCode.Forbidden
                   ? Models.Error.ErrorCodeEnum.AccessDenied
                   : Models.Error.ErrorCodeEnum.ServiceUnavailable;
      }

      internal static bool IsErrorCode( this HttpStatusCode statusCode )
      {
         int status = ( int )statusCode;
         // True only for 4xx codes: 404 gives true and 500 gives false.
         return status >= 400 && status < 500;
      }

      internal static string GetContentType( this HttpRequestMessage request )
      {
         // XML is the default when the request, its content or its Content-Type header is missing.
         var webFormat = MediaTypeNames.Application.Xml;

         if ( request?.Content?.Headers?.ContentType != null )
         {
            webFormat = request.Content.Headers.ContentType.MediaType;
         }

         return webFormat;
      }

      internal static void WriteError( this HttpResponseMessage response, HttpStatusCode statusCode, string webFormat, Models.Error error )
      {
         // Only an exact application/xml match is serialized as XML. Any other media type gets a
         // JSON body but keeps that media type in its Content-Type header.
         if ( webFormat == MediaTypeNames.Application.Xml )
         {
            var serializer = new XmlSerializer( typeof( Models.Error ) );
            // The writer reports UTF-8 instead of StringWriter's UTF-16, so the XML declaration
            // that XmlSerializer writes names utf-8, matching the StringContent encoding.
            using ( var writerString = new StringWriterWithEncoding( System.Text.Encoding.UTF8 ) )
            {
               serializer.Serialize ( writerString, error );
               response.Content = new StringContent( writerString.ToString(), System.Text.Encoding.UTF8 );
            }
         }
         else
         {
            response.Content = new StringContent( Newtonsoft.Json.JsonConvert.SerializeObject( error ), System.Text.Encoding.UTF8 );
         }

         response.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse( webFormat );
         // The reason phrase is the enum name, for example Unauthorized for 401.
         response.ReasonPhrase = statusCode.ToString();
      }

      internal static void SetErrorHandledHeader( this HttpResponseMessage response )
      {
         response.Headers.Add( "X-ErrorHandled", "true" );
      }

      internal static bool HasErrorHandledHeader( this HttpResponseMessage response )
      {
         return response.Headers.Contains( "X-ErrorHandled" );
      }

      internal static void RemoveErrorHandledHeader( this HttpResponseMessage response )
      {
         if ( response.HasErrorHandledHeader() )
         {
            response.Headers.Remove( "X-ErrorHandled" );
         }
      }
      #endregion
   }
}
