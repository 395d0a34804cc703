// Stand-in for vCenter: the CIS REST API (/api/session and /api/cis/tagging: categories, tags and their associations) over the inventory's tags.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace VCenterStandIn
{
    public sealed class TaggingApi
    {
        private const string SessionHeader = "evteto-api-session-id";

        private readonly Inventory _inventory;
        private readonly ConcurrentDictionary<string, bool> _sessions = new ConcurrentDictionary<string, bool>();

        public TaggingApi(Inventory inventory)
        {
            _inventory = inventory;
        }

        public void Map(IEndpointRouteBuilder app)
        {
            app.MapPost("/api/session", (HttpContext c) => CreateSession(c));
            var tagging = app.MapGroup("/api/cis/tagging").AddEndpointFilter(async (ctx, next) =>
                _sessions.ContainsKey(ctx.HttpContext.Request.Headers[SessionHeader].ToString()) ? await next(ctx) : Results.Unauthorized());

            tagging.MapGet("/category", () => Locked(() => Results.Json(_inventory.Categories.Select(c => (string)c["id"]).ToArray())));
            tagging.MapGet("/category/{id}", (string id) => Locked(() => Find(_inventory.Categories, id) is JsonObject c
                ? Results.Text(new JsonObject
                {
                    ["id"] = (string)c["id"],
                    ["name"] = (string)c["name"],
                    ["description"] = (string)c["description"] ?? string.Empty,
                    ["cardinality"] = (string)c["cardinality"] ?? "MULTIPLE",
                    ["associable_types"] = c["associableTypes"]?.DeepClone() ?? new JsonArray(),
                    ["used_by"] = new JsonArray(),
                }.ToJsonString(), "application/json")
                : Results.NotFound()));
            tagging.MapPost("/category", async (HttpContext c) =>
            {
                JsonObject body = await Body(c);
                string id = $"urn:vmomi:InventoryServiceCategory:{Guid.NewGuid()}:GLOBAL";
                // The name is not checked here; vCenter refuses a second category with the same
                // name.
                Locked(() => _inventory.Categories.Add(new JsonObject
                {
                    ["id"] = id,
                    ["name"] = (string)body["name"],
                    ["description"] = (string)body["description"],
                    ["cardinality"] = (string)body["cardinality"],
                    ["associableTypes"] = body["associable_types"]?.DeepClone() ?? new JsonArray(),
                }));
                return Results.Json(id, statusCode: 201);
            });
            // Only the category is removed here; vCenter also deletes the tags in that category.
            tagging.MapDelete("/category/{id}", (string id) => Locked(() => Remove(_inventory.Categories, id)));

            tagging.MapGet("/tag", () => Locked(() => Results.Json(_inventory.Tags.Select(t => (string)t["id"]).ToArray())));
            tagging.MapGet("/tag/{id}", (string id) => Locked(() => Find(_inventory.Tags, id) is JsonObject t
                ? Results.Text(new JsonObject
                {
                    ["id"] = (string)t["id"],
                    ["category_id"] = (string)t["categoryId"],
                    ["name"] = (string)t["name"],
                    ["description"] = (string)t["description"] ?? string.Empty,
                    ["used_by"] = new JsonArray(),
                }.ToJsonString(), "application/json")
                : Results.NotFound()));
            tagging.MapPost("/tag", async (HttpContext c) =>
            {
                JsonObject body = await Body(c);
                string id = $"urn:vmomi:InventoryServiceTag:{Guid.NewGuid()}:GLOBAL";
                return Locked(() =>
                {
                    if (Find(_inventory.Categories, (string)body["category_id"]) == null)
                    {
                        return Results.NotFound();
                    }
                    _inventory.Tags.Add(new JsonObject
                    {
                        ["id"] = id,
                        ["categoryId"] = (string)body["category_id"],
                        ["name"] = (string)body["name"],
                        ["description"] = (string)body["description"],
                        ["attachedTo"] = new JsonArray(),
                    });
                    return Results.Json(id, statusCode: 201);
                });
            });
            tagging.MapDelete("/tag/{id}", (string id) => Locked(() => Remove(_inventory.Tags, id)));

            tagging.MapPost("/tag-association", async (HttpContext c, string action) =>
            {
                if (action != "list-attached-objects-on-tags")
                {
                    return Results.BadRequest();
                }
                JsonObject body = await Body(c);
                var ids = body["tag_ids"]?.AsArray().Select(i => (string)i).ToList() ?? new();
                return Locked(() => Results.Text(new JsonArray(ids.Select(id => Find(_inventory.Tags, id)).OfType<JsonObject>().Select(t => (JsonNode)new JsonObject
                {
                    ["tag_id"] = (string)t["id"],
                    ["object_ids"] = new JsonArray(Attached(t).Select(r => (JsonNode)ObjectId(r)).ToArray()),
                }).ToArray()).ToJsonString(), "application/json"));
            });
            tagging.MapPost("/tag-association/{id}", async (HttpContext c, string id, string action) =>
            {
                JsonObject body = await Body(c);
                var objects = action.EndsWith("multiple-objects")
                    ? body["object_ids"].AsArray().Select(o => $"{o["type"]}:{o["id"]}").ToList()
                    : new() { $"{body["object_id"]?["type"]}:{body["object_id"]?["id"]}" };
                bool attach = action.StartsWith("attach");
                return Locked(() =>
                {
                    if (Find(_inventory.Tags, id) is not JsonObject tag)
                    {
                        return Results.NotFound();
                    }
                    var attached = tag["attachedTo"] as JsonArray ?? (JsonArray)(tag["attachedTo"] = new JsonArray());
                    foreach (string reference in objects)
                    {
                        var present = attached.FirstOrDefault(a => (string)a == reference);
                        // Attaching here ignores the category's cardinality; vCenter refuses a
                        // second tag from a SINGLE category on the same object.
                        if (attach && present == null) attached.Add(reference);
                        if (!attach && present != null) attached.Remove(present);
                    }
                    return action.EndsWith("multiple-objects") ? Results.Json(new { success = true, error_messages = Array.Empty<string>() }) : Results.NoContent();
                });
            });
        }

        /// <summary>
        /// Basic authorization against the inventory's users; the token is a JSON string.
        /// </summary>
        private IResult CreateSession(HttpContext context)
        {
            string header = context.Request.Headers.Authorization.ToString();
            if (header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())).Split(':', 2);
                if (pair.Length == 2 && _inventory.FindUser(pair[0], pair[1]) != null)
                {
                    string token = Guid.NewGuid().ToString("N");
                    _sessions[token] = true;
                    return Results.Json(token, statusCode: 201);
                }
            }
            return Results.Unauthorized();
        }

        private static JsonObject ObjectId(string reference)
        {
            var (type, id) = Inventory.ParseRef(reference);
            return new JsonObject { ["id"] = id, ["type"] = type };
        }

        private static string[] Attached(JsonObject tag) => tag["attachedTo"]?.AsArray().Select(a => (string)a).ToArray() ?? Array.Empty<string>();

        private static JsonObject Find(JsonArray items, string id) => items.Cast<JsonObject>().FirstOrDefault(i => (string)i["id"] == id);

        private static IResult Remove(JsonArray items, string id)
        {
            JsonObject item = Find(items, id);
            if (item == null)
            {
                return Results.NotFound();
            }
            items.Remove(item);
            return Results.NoContent();
        }

        private static async Task<JsonObject> Body(HttpContext context) => (await JsonNode.ParseAsync(context.Request.Body))?.AsObject() ?? new JsonObject();

        private T Locked<T>(Func<T> action)
        {
            lock (_inventory)
            {
                return action();
            }
        }

        private void Locked(Action action)
        {
            lock (_inventory)
            {
                action();
            }
        }
    }
}
