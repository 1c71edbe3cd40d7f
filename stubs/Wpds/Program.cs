// Stand-in for the portal's data service (WPDS), which is not to be had here: it checks the
// X-WPDS-TOKEN header against WPDS_SECRET and keeps what it is sent in memory, for the example and
// for trying WebPortalServices by hand.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

var secret = Encoding.UTF8.GetBytes(Environment.GetEnvironmentVariable("WPDS_SECRET") ?? string.Empty);
var notifications = new ConcurrentQueue<JsonNode>();
var containers = new ConcurrentDictionary<string, JsonArray>();
var app = WebApplication.CreateBuilder(args).Build();

// Token: "clientId:unixSeconds:hex(HMAC-SHA256(secret, "clientId:unixSeconds"))".
app.Use(async (context, next) =>
{
    var token = context.Request.Headers["X-WPDS-TOKEN"].ToString();
    var cut = token.LastIndexOf(':');
    var signed = cut > 0 && CryptographicOperations.FixedTimeEquals(
        Encoding.ASCII.GetBytes(Convert.ToHexString(HMACSHA256.HashData(secret, Encoding.UTF8.GetBytes(token[..cut]))).ToLowerInvariant()),
        Encoding.ASCII.GetBytes(token[(cut + 1)..]));
    if (!signed)
    {
        context.Response.StatusCode = StatusCodes.Status401Unauthorized;
        return;
    }
    await next();
});

foreach (var path in new[] { "/patients/create", "/patients/update", "/patients/order/cancel", "/insurance/create" })
{
    app.MapPost(path, async (HttpRequest request) =>
    {
        notifications.Enqueue(new JsonObject { ["path"] = path, ["payload"] = await ReadBody(request) });
        return Results.Ok(new { received = notifications.Count });
    });
}

// Containers come as { "sampleId": ..., "containers": [ { "code": ... }, ... ] } and replace the
// sample's stored ones.
app.MapPost("/sample/containers/update", async (HttpRequest request) =>
{
    var body = await ReadBody(request);
    var stored = (body?["containers"] as JsonArray ?? new JsonArray()).DeepClone().AsArray();
    containers[SampleId(body)] = stored;
    return Results.Text(stored.ToJsonString(), "application/json");
});

app.MapPost("/sample/containers/list", async (HttpRequest request) =>
    Results.Text(StoredContainers(await ReadBody(request)).ToJsonString(), "application/json"));

app.MapPost("/sample/labels/list", async (HttpRequest request) =>
{
    var body = await ReadBody(request);
    var sampleId = SampleId(body);
    var labels = new JsonArray(StoredContainers(body)
        .Select(c => (JsonNode)new JsonObject
        {
            ["sampleId"] = sampleId,
            ["code"] = c?["code"]?.ToString(),
            ["label"] = $"{sampleId}-{c?["code"]}"
        }).ToArray());
    return Results.Text(labels.ToJsonString(), "application/json");
});

app.Run();

JsonArray StoredContainers(JsonNode body) =>
    containers.TryGetValue(SampleId(body), out var stored) ? stored : new JsonArray();

static string SampleId(JsonNode body) => body?["sampleId"]?.ToString() ?? string.Empty;

static async Task<JsonNode> ReadBody(HttpRequest request)
{
    var text = await new StreamReader(request.Body).ReadToEndAsync();
    return string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text);
}
