// Stand-in for the Release Hub and the instance's microservice registry, which can't be had here:
// it serves the API calls that seltalia makes, from the JSON data file given with --data.
// Start from the root: dotnet run --project stubs/ServerStandIn -- --urls http://127.0.0.1:5080 --data "$PWD/stubs/ServerStandIn/sample/data.json"
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
var dataFile = Path.GetFullPath(builder.Configuration["data"]
    ?? throw new ArgumentException("Give the data file with --data <path>."));
var data = JsonNode.Parse(File.ReadAllText(dataFile))!;
var packagesFolder = Path.Combine(Path.GetDirectoryName(dataFile)!, (string?)data["packagesFolder"] ?? "packages");
var releases = data["installerReleases"]!.AsArray();
var services = data["registry"]!["services"]!.AsArray();

var app = builder.Build();

// Every request needs "Authorization: Bearer <token>" with the data file's token of that server.
var hub = app.MapGroup("api/public/hub/v1/releases/installer")
    .AddEndpointFilter(RequireBearer((string)data["releaseHubToken"]!));
var registry = app.MapGroup("api/public/registry/v1")
    .AddEndpointFilter(RequireBearer((string)data["registryToken"]!));

JsonNode? FindRelease(string version) => releases.FirstOrDefault(x => (string?)x!["version"] == version);

// Alpha and Beta releases only when pre-releases are asked for.
hub.MapPost("filter", (InstallerFilter filter) =>
    releases.Where(x => filter.IncludePreRelease || (string?)x!["status"] == "Release"));

hub.MapGet("{version}", (string version) =>
    FindRelease(version) is { } release ? Results.Json(release) : Results.NotFound());

// Only the release's own package file is served.
hub.MapGet("{version}/packages/{packageFileName}", (string version, string packageFileName) =>
{
    var path = Path.Combine(packagesFolder, packageFileName);
    return (string?)FindRelease(version)?["packageFileName"] == packageFileName && File.Exists(path)
        ? Results.File(path, "application/zip", packageFileName)
        : Results.NotFound();
});

registry.MapGet("status", () => Results.Json(data["registry"]!["status"]));

registry.MapGet("services/{consulName}", (string consulName) =>
    services.FirstOrDefault(x => (string?)x!["consulName"] == consulName) is { } service
        ? Results.Json(service)
        : Results.NotFound());

app.Run();

static Func<EndpointFilterInvocationContext, EndpointFilterDelegate, ValueTask<object?>> RequireBearer(string token)
    => (context, next) => context.HttpContext.Request.Headers.Authorization == $"Bearer {token}"
        ? next(context)
        : ValueTask.FromResult<object?>(Results.Unauthorized());

record InstallerFilter(bool IncludePreRelease);
