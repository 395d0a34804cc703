using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Utilities;
using MelneRio.NetSec;

namespace Cyleno.Visoap.TagsRetriever.Cis
{
    public class CisService : IDisposable
    {
        private readonly HttpClient _httpClient;

        private const string SessionPath = "api/session";                         // POST
        private const string CategoryPath = "api/cis/tagging/category";
        private const string TagPath = "api/cis/tagging/tag";
        private const string TagAssociationPath = "api/cis/tagging/tag-association";
        private const string HeaderSessionId = "evteto-api-session-id";
        /// <summary>
        /// This starts empty until Authorize succeeds. Every request sends this header even before
        /// sign-in, so calls made before Authorize go out with an empty session value.
        /// </summary>
        private string _token = string.Empty;

        public CisService(string url, TimeSpan timeout, INetSecPolicy netSecPolicy)
        {
            var handler = new HttpClientHandler();
            // The policy must configure the handler before HttpClient takes it. Once the client
            // has sent a request, handler settings can no longer be changed.
            netSecPolicy.Configure(handler, false);
            _httpClient = new HttpClient(handler);
            _httpClient.BaseAddress = new Uri(url);
            _httpClient.Timeout = timeout;
        }

        /// <summary>
        /// Method to authorize the user.
        /// </summary>
        /// <param name="username">login</param>
        /// <param name="password">password</param>
        public void Authorize(string username, string password)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Post, SessionPath))
            {
                // This uses Basic credentials in the form "user:password", UTF-8 encoded, then
                // Base64. Only this request carries them; later calls rely on the session token.
                var basic = Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password));
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", basic);
                using (var response = _httpClient.Send(request))
                {
                    response.EnsureSuccessStatusCode();
                    // The session endpoint returns the token as a JSON string literal. Trimming
                    // the quotes leaves the bare value that SendRequest puts into the session
                    // header on every later call.
                    _token = response.Content.ReadAsStringAsync().GetAwaiter().GetResult().Trim('"');
                }
            }
        }

        /// <summary>
        /// List of tag category IDs.
        /// </summary>
        public IEnumerable<string> ListTagCategories() => ListAsync(CategoryPath).GetAwaiter().GetResult();

        /// <summary>
        /// List of tag IDs.
        /// </summary>
        public List<string> ListTags()
        {
            using (var listResponse = SendRequest(HttpMethod.Get, TagPath))
            {
                // This materializes the list before the response is disposed. Enumerating lazily
                // after the using block would read from a disposed stream.
                return listResponse.Content.ReadFromJsonAsAsyncEnumerable<string>().ToBlockingEnumerable().ToList();
            }
        }


        /// <summary>
        /// "Get Tag by ID" method of the API.
        /// </summary>
        /// <param name="tagId">Tag ID</param>
        /// <returns>raw JSON</returns>
        public string GetTagInfo(string tagId)
        {
            using (var itemResponse = SendRequest(HttpMethod.Get, $"{TagPath}/{tagId}"))
            {
                return itemResponse.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Get Tag Category Info by its ID
        /// </summary>
        /// <param name="category">Tag Category ID</param>
        /// <returns>Category Info. Normally this is a JSON or an empty string</returns>
        internal string GetCategory(string category)
        {
            using (var itemResponse = SendRequest(HttpMethod.Get, $"{CategoryPath}/{category}"))
            {
                return itemResponse.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
        }

        /// <summary>
        ///  List of raw Tag info.
        /// </summary>
        /// <returns>Collection of JSON entries.</returns>
        public IEnumerable<string> ListTagsInfo() => ListAsync(TagPath).GetAwaiter().GetResult();

        /// <summary>
        /// Lists objects attached to the given tags, requesting five tags at a time.
        /// </summary>
        /// <param name="tagIds">IDs</param>
        private List<string> ListAttachedObjectsOnTags(List<string> tagIds)
        {
            List<string> response = new List<string>();
            int length = tagIds.Count;
            for (int i = 0; i < length; i += 5)
            {
                // The last batch can be shorter than five. With 12 IDs, i runs 0, 5, 10 and step
                // is 5, 5, 2, so no range reaches past the end of the list. An empty list sends no
                // request and returns an empty result.
                var step = i + 5 < length ? 5 : length - i;
                // Each batch is serialized as {"tag_ids": [...]}. The property name follows the
                // anonymous type member exactly, so renaming it changes the request body.
                var part = new
                {
                    tag_ids = tagIds.Take(i..(i + step)).ToArray()
                };
                using (var listResponse = SendRequest(HttpMethod.Post, $"{TagAssociationPath}?action=list-attached-objects-on-tags", part))
                {
                    // Each element is kept as its raw JSON text (JsonElement.ToString), so callers
                    // get one string per association entry. Results from all batches are
                    // concatenated in request order.
                    foreach (var str in listResponse.Content.ReadFromJsonAsAsyncEnumerable<JsonElement>().ToBlockingEnumerable().ToList())
                    {
                        response.Add(str.ToString());
                    }
                }
            }

            return response;
        }

        public List<string> ListTagAssociations(List<string> tagIds) => ListAttachedObjectsOnTags(tagIds);

        /// <summary>
        /// Creates Category
        /// </summary>
        /// <param name="name">Category name</param>
        /// <param name="description">category Description</param>
        /// <param name="cardinality">Category cardinality</param>
        /// <param name="associableTypes">List of types</param>
        /// <returns>ID of the new Category</returns>
        public string CreateCategory(string name, string description, string cardinality, string[] associableTypes)
        {
            var body = new
                {
                    name = name,
                    description = description,
                    cardinality = cardinality,
                    associable_types = associableTypes
                };
            using (var response = SendRequest(HttpMethod.Post, CategoryPath, body))
            {
                // The new ID comes back as a JSON string; trimming the quotes yields the bare ID.
                return response.Content.ReadAsStringAsync().GetAwaiter().GetResult().Trim('"');
               
            }
        }

        /// <summary>
        /// Deletes a Tag Category.
        /// </summary>
        /// <param name="id"></param>
        public void DeleteCategory(string id)
        {
            // The response has no useful body. Disposing it right away releases the connection,
            // and a failure status has already thrown in SendRequest.
            using (SendRequest(HttpMethod.Delete, $"{CategoryPath}/{id}")) { }
        }

        /// <summary>
        /// Creates a tag.
        /// </summary>
        /// <param name="name">Tag name</param>
        /// <param name="description">Tag description</param>
        /// <param name="categoryId">Tag Category ID</param>
        /// <returns>New Tag ID</returns>
        public string CreateTag(string name, string description, string categoryId)
        {
            var body = new
            {
                name = name,
                description = description,
                category_id = categoryId
            };
            using (var response = SendRequest(HttpMethod.Post, TagPath, body))
            {
                return response.Content.ReadAsStringAsync().GetAwaiter().GetResult().Trim('"');
               
            }
        }

        /// <summary>
        /// Attaches a Tag to a specific entity
        /// </summary>
        /// <param name="tagId">Tag ID to attach</param>
        /// <param name="entityRef">Id of the entity. For example ‘host-100’, ‘domain-c9’, ‘datacenter-3’.</param>
        /// <param name="entityType">One of the managed object types.</param>
        public void AttachTagToEntity(string tagId, string entityRef, string entityType)
        {
            var body = new
            {
                object_id = new
                {
                    id = entityRef,
                    type = entityType
                }
            };
            using (SendRequest(HttpMethod.Post, $"{TagAssociationPath}/{tagId}?action=attach", body)) { }
        }

        /// <summary>
        /// Attaches a tag to entities at once
        /// </summary>
        /// <param name="tagId">Tag ID</param>
        /// <param name="entities">Entities</param>
        /// <returns>"attach tag to multiple objects" operation ID</returns>
        public string AttachTagToMultipleObjects(string tagId, IEnumerable<(string, string)> entities)
        {
            var body = new
            {
                object_ids = entities.Select(e => new {
                    id = e.Item1,
                    type = e.Item2
                })
            };
            using (var response = SendRequest(HttpMethod.Post, $"{TagAssociationPath}/{tagId}?action=attach-tag-to-multiple-objects", body))
            {
                // The body is returned untrimmed, so any JSON quoting or structure stays as the
                // server sent it.
                return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Detaches a tag from entities at once
        /// </summary>
        /// <param name="tagId">Tag ID</param>
        /// <param name="entities">Entities</param>
        /// <returns>"detach tag from multiple objects" operation ID</returns>
        public string DetachTagFromMultipleObjects(string tagId, IEnumerable<(string, string)> entities)
        {
            var body = new
            {
                object_ids = entities.Select(e => new {
                    id = e.Item1,
                    type = e.Item2
                })
            };
            using (var response = SendRequest(HttpMethod.Post, $"{TagAssociationPath}/{tagId}?action=detach-tag-from-multiple-objects", body))
            {
                return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Detaches a Tag from specific entity
        /// </summary>
        /// <param name="tagId">Tag ID</param>
        /// <param name="entityRef">Id of the entity. For example ‘host-100’, ‘domain-c9’, ‘datacenter-3’.</param>
        /// <param name="entityType">One of the managed object types.</param>
        public void DetachTagFromEntity(string tagId, string entityRef, string entityType)
        {
            var body = new
            {
                object_id = new
                {
                    id = entityRef,
                    type = entityType
                }
            };
            using (SendRequest(HttpMethod.Post, $"{TagAssociationPath}/{tagId}?action=detach", body)) { }
        }

        /// <summary>
        /// Delete a Tag.
        /// </summary>
        /// <param name="id">Tag ID</param>
        public void DeleteTag(string id)
        {
            using (SendRequest(HttpMethod.Delete, $"{TagPath}/{id}")) { }
        }

        #region util methods
        public void Dispose() => _httpClient?.Dispose();       

        /// <summary>
        /// This sends the request synchronously. When content is given, it is serialized with
        /// System.Text.Json using its member names as they stand. The caller owns the returned
        /// response and must dispose it.
        /// </summary>
        private HttpResponseMessage SendRequest(HttpMethod method, string path, object? content = null)
        {
            var request = new HttpRequestMessage(method, path);
            request.Headers.Add(HeaderSessionId, _token);
            if (content is not null)
            {
                request.Content = new StringContent(JsonSerializer.Serialize(content), new MediaTypeHeaderValue("application/json"));
            }
            // Any non-success status throws HttpRequestException. Callers never see a failed
            // response, only the exception.
            return _httpClient.Send(request).EnsureSuccessStatusCode();
        }

        /// <summary>
        /// This gets the ID list, then makes one GET per ID while the list is still being streamed,
        /// so N IDs cost N+1 requests. Null entries in the list are skipped. The result holds raw
        /// JSON, one entry per item, in list order.
        /// </summary>
        private async Task<List<string>> ListAsync(string path)
        {
            using (var listResponse = SendRequest(HttpMethod.Get, path))
            {
                List<string> res = new List<string>();
                await foreach (var id in listResponse.Content.ReadFromJsonAsAsyncEnumerable<string>())
                {
                    if (id is not null)
                    {
                        using (var itemResponse = SendRequest(HttpMethod.Get, $"{path}/{id}"))
                        {
                            res.Add(await itemResponse.Content.ReadAsStringAsync());
                        }
                    }
                }
                return res;
            }
        }

        #endregion
    }
}
