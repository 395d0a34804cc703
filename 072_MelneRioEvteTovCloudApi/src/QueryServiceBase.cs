/*
 * Runs queries through a shared Client and returns either one page of results or every page
 * gathered into a list. Subclasses supply only the request URL through BuildRequestUrl. Every
 * request goes through the client's GetXsdAsync and expects HTTP 200. To gather every page, the
 * first page is fetched and the code then keeps following each result's "nextPage" link with
 * HasNextPage and GetNextPageAsync until no such link remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EvteTo.vCloud.Api.Schema;

namespace MelneRio.EvteTo.vCloud.Api
{
   public abstract class QueryServiceBase
   {
      protected readonly Client _client;

      /// <summary>
      /// Receives the format "references", "records" or "idrecords" from the callers below, and
      /// query may be null when QueryRecordsAsync or QueryAllRecordsAsync is called without one.
      /// </summary>
      protected abstract string BuildRequestUrl(string objectType, string objectFormat, Query query);

      protected QueryServiceBase(Client client)
      {
         _client = client ?? throw new ArgumentNullException(nameof(client));
      }

      /* References */

      public async Task<T> QueryReferencesAsync<T>(string objectName, Query query, CancellationToken cancel = default)
         where T : ReferencesType
      {
         return await QueryAsync<T>(objectName, "references", query, cancel);
      }

      public async Task<List<TRecord>> QueryAllReferencesAsync<TContainer, TRecord>(string objectType, Query query, CancellationToken cancel = default)
         where TContainer : ReferencesType
         where TRecord : ReferenceType
      {
         List<TRecord> records = new List<TRecord>();

         if (query == null)
            query = new Query();

         // This changes the caller's Query object in place and replaces any page size already set,
         // so 12 references take three requests returning 5, 5 and 2.
         query.SetPageSize(5);
         TContainer result = await QueryAsync<TContainer>(objectType, "references", query, cancel);

         // Cast throws InvalidCastException if any returned reference is not a TRecord.
         records.AddRange(result.Reference.Cast<TRecord>());

         while (HasNextPage(result))
         {
            result = await GetNextPageAsync(result, cancel);
            records.AddRange(result.Reference.Cast<TRecord>());
         }

         return records;
      }

      /* Records */

      public async Task<QueryResultRecordsType> QueryRecordsAsync(string objectType, bool idRecords = false, Query query = null, CancellationToken cancel = default)
      {
         return await QueryAsync<QueryResultRecordsType>(objectType, idRecords ? "idrecords" : "records", query, cancel);
      }

      /// <summary>
      /// Unlike the references version, the query is passed on as given, possibly null, with its
      /// page size left alone.
      /// </summary>
      public async Task<List<TRecord>> QueryAllRecordsAsync<TRecord>(string objectType, bool idRecords = false, Query query = null, CancellationToken cancel = default)
         where TRecord : QueryResultRecordType
      {
         List<TRecord> records = new List<TRecord>();

         QueryResultRecordsType result = await QueryAsync<QueryResultRecordsType>(objectType, idRecords ? "idrecords" : "records", query, cancel);
         records.AddRange(result.Record.Cast<TRecord>());

         while (HasNextPage(result))
         {
            result = await GetNextPageAsync(result, cancel);
            records.AddRange(result.Record.Cast<TRecord>());
         }

         return records;
      }

      /* Paging */

      public bool HasNextPage(ContainerType result)
      {
         // Links with a null or empty rel are skipped, and "nextPage" must match exactly,
         // including case.
         LinkType linkNextPage = result.Link.FirstOrDefault(l => !String.IsNullOrEmpty(l.rel) && l.rel.Equals("nextPage", StringComparison.Ordinal));

         if (linkNextPage != null)
            return true;

         return false;
      }

      public async Task<TContainer> GetNextPageAsync<TContainer>(TContainer container, CancellationToken cancel = default)
         where TContainer : ContainerType
      {
         string urlNextPage = container.Link.FirstOrDefault(l => !String.IsNullOrEmpty(l.rel) && l.rel.Equals("nextPage", StringComparison.Ordinal))?.href;

         if (urlNextPage == null)
            throw new InvalidOperationException("Next page does not exist");

         string requestUrl = new UriBuilder(urlNextPage)
         {
            Scheme = _client.BaseUrl.Scheme,
            Host = _client.BaseUrl.Host,
            Port = _client.BaseUrl.Port,
         }.ToString();

         return await _client.GetXsdAsync<TContainer>(requestUrl, HttpStatusCode.OK, cancel, false);
      }

      /* Helpers */

      private async Task<T> QueryAsync<T>(string objectType, string objectFormat, Query query, CancellationToken cancel)
      {
         string requestUrl = BuildRequestUrl(objectType, objectFormat, query);
         return await _client.GetXsdAsync<T>(requestUrl, HttpStatusCode.OK, cancel, false);
      }
   }
}
