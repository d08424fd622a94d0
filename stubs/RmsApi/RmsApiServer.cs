// Stand-in for the RMS cloud REST API: a small server that serves the records of a JSON data file
// (rms-data.json beside it, or the file given with --data) and answers only the calls the extension
// makes. The file is read anew on every call, so an edit shows at once.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text.Json.Nodes;

namespace RmsApi
{
    /// <summary>
    /// The stand-in RMS API server.
    /// </summary>
    public static class RmsApiServer
    {
        public static void Main(string[] args)
        {
            Create(args).Run();
        }

        /// <summary>
        /// Builds the server from command-line arguments: --urls and, optionally, --data.
        /// </summary>
        public static WebApplication Create(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var dataFile = app.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "rms-data.json");
            var tokens = new ConcurrentDictionary<string, DateTimeOffset>();
            JsonNode Data() => JsonNode.Parse(File.ReadAllText(dataFile));
            JsonArray Records(string name) => Data()[name].AsArray();

            app.Use(async (context, next) =>
            {
                if (context.Request.Path != "/authToken"
                    && !(tokens.TryGetValue(context.Request.Headers["authToken"].ToString(), out var expiry) && expiry > DateTimeOffset.UtcNow))
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }

                await next();
            });

            app.MapPost("/authToken", (JsonObject body) =>
            {
                var data = Data();
                var agent = data["agents"].AsArray().FirstOrDefault(a => Same(a["agentId"], body["agentId"]) && Same(a["agentPassword"], body["agentPassword"]));
                var client = data["clients"].AsArray().FirstOrDefault(c => Same(c["clientId"], body["clientId"]) && Same(c["clientPassword"], body["clientPassword"]));
                if (agent == null || client == null)
                {
                    return Results.Unauthorized();
                }

                var token = Guid.NewGuid().ToString("N");
                var expiryDate = DateTimeOffset.UtcNow.AddHours(1);
                tokens[token] = expiryDate;
                var allowed = new JsonObject { ["clientName"] = client["clientName"].DeepClone(), ["clientId"] = client["clientId"].DeepClone() };
                return Json(new JsonObject { ["token"] = token, ["expiryDate"] = expiryDate.ToString("o"), ["allowedProperties"] = new JsonArray(allowed) });
            });

            app.MapGet("/properties", (HttpRequest request) =>
                Page(Records("properties").Where(p => Asked(p["id"], request.Query["id"])), request));

            app.MapGet("/areas", (HttpRequest request) =>
                Page(Records("areas").Where(a => Asked(a["propertyId"], request.Query["propertyId"]) && Asked(a["id"], request.Query["id"])), request));

            app.MapPost("/areas/search", (JsonObject body, HttpRequest request) =>
                Page(Records("areas").Where(a => In(a["propertyId"], body["propertyIds"]) && In(a["cleanStatus"], body["cleanStatuses"])), request));

            app.MapPost("/reservations/search", (JsonObject body, HttpRequest request) =>
                Page(Records("reservations").Where(r => In(r["areaId"], body["areaIds"]) && In(r["propertyId"], body["propertyIds"])
                    && In(r["status"], body["listOfStatus"]) && ArrivesBetween(r, body["arriveFrom"], body["arriveTo"])), request));

            app.MapPost("/guests/search", (JsonObject body, HttpRequest request) =>
                Page(Records("guests").Where(g => In(g["propertyId"], body["propertyIds"]) && In(g["id"], body["ids"])), request));

            return app;
        }

        private static bool Same(JsonNode a, JsonNode b) => a != null && b != null && a.ToString() == b.ToString();

        private static bool Asked(JsonNode value, string asked) => string.IsNullOrEmpty(asked) || value?.ToString() == asked;

        /// <summary>
        /// A filter that is absent or empty lets every record through.
        /// </summary>
        private static bool In(JsonNode value, JsonNode wanted) =>
            wanted is not JsonArray list || list.Count == 0
            || list.Any(w => string.Equals(w?.ToString(), value?.ToString(), StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Both bounds and the arrival are the property's local clock time.
        /// </summary>
        private static bool ArrivesBetween(JsonNode reservation, JsonNode from, JsonNode to)
        {
            var arrival = DateTimeOffset.Parse(reservation["arrivalDate"].ToString(), CultureInfo.InvariantCulture).DateTime;
            return (from == null || arrival >= DateTime.ParseExact(from.ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture))
                && (to == null || arrival <= DateTime.ParseExact(to.ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The page that offset and limit ask for, or every record when they are not given.
        /// </summary>
        private static IResult Page(IEnumerable<JsonNode> records, HttpRequest request)
        {
            if (int.TryParse(request.Query["offset"], out var offset) && int.TryParse(request.Query["limit"], out var limit))
            {
                records = records.Skip(offset).Take(limit);
            }

            return Json(new JsonArray(records.Select(r => r.DeepClone()).ToArray()));
        }

        private static IResult Json(JsonNode node) => Results.Text(node.ToJsonString(), "application/json");
    }
}
