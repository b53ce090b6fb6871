/*
 * Runs the CLI's "release update migrator" command end to end against a stubbed registry. The
 * constructor writes a YAML configuration, points the SELTALIA_CONFIG variable at it, and lays out
 * a release folder holding package.json and a shell migrator that writes its working folder,
 * arguments, environment variable and Consul file into seen.txt. Registry builds a stub that
 * answers by request path, and the tests read seen.txt or standard error. Dispose restores the
 * variable and deletes both folders.
 */
using System.Net;

namespace Ixtalor.Ctl.Tests;

/// <summary>
/// Each test gets a settings file, a release folder of its own product under /tmp/seltalia/updates
/// and a migrator script that records what it saw.
/// </summary>
public class MigratorTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own temporary folder, and the file itself is written in the
    /// constructor.
    /// </summary>
    private readonly string _settings = Path.Combine(Directory.CreateTempSubdirectory().FullName, "config.yaml");
    /// <summary>
    /// The "N" format gives 32 hex digits with no hyphens, so every instance works in a separate
    /// product folder under /tmp/seltalia/updates.
    /// </summary>
    private readonly string _product = "test" + Guid.NewGuid().ToString("N");
    private readonly string _moduleFolder;
    /// <summary>
    /// Kept so Dispose can put the variable back as it was.
    /// </summary>
    private readonly string? _previousConfig = Environment.GetEnvironmentVariable("SELTALIA_CONFIG");

    public MigratorTests()
    {
        // With $$ only doubled braces interpolate, so {{_product}} is filled in while single
        // braces remain YAML flow mappings.
        File.WriteAllText(_settings, $$"""
            currentContext: "test"
            contexts:
            - name: "test"
              context: { credential: "test", instance: "test", releaseHub: "test", currentReleaseVersion: { currentProduct: "{{_product}}", currentVersion: "1.0.0" } }
            credentials: [ { name: "test", token: "registry-token" } ]
            instances: [ { name: "test", server: "http://127.0.0.1:5080" } ]
            releaseHubs: [ { name: "test", token: "hub-token" } ]
            """);
        Environment.SetEnvironmentVariable("SELTALIA_CONFIG", _settings);

        // The folder <product>/1.0.0 matches currentProduct and currentVersion in the
        // configuration above.
        var releaseFolder = Path.Combine("/tmp/seltalia/updates", _product, "1.0.0");
        _moduleFolder = Path.Combine(releaseFolder, "orders");
        Directory.CreateDirectory(_moduleFolder);
        File.WriteAllText(Path.Combine(releaseFolder, "package.json"),
            $$"""{ "productName": "{{_product}}", "version": "1.0.0", "moduleVersions": [ { "name": "orders", "version": "1.0.0" } ] }""");
        // Written without the execute bit, which the handler sets.
        File.WriteAllText(Path.Combine(_moduleFolder, $"{_product}-orders-migrator"), """
            #!/bin/sh
            { pwd; echo "$*"; echo "$ASPNETCORE_ENVIRONMENT"; cat aspnet_consul_config.json; } > seen.txt
            """);
    }

    private string Seen => Path.Combine(_moduleFolder, "seen.txt");

    /// <summary>
    /// Only the status and the Consul service paths are answered; everything else is 404, and
    /// consul: false makes the Consul lookup 404 too, which GetService turns into null.
    /// </summary>
    private static Answers Registry(string status = "Initialized", bool consul = true) => new(request =>
        request.RequestUri!.AbsolutePath switch
        {
            "/api/public/registry/v1/status" => Answers.Json($$"""{ "status": "{{status}}", "environment": "production" }"""),
            "/api/public/registry/v1/services/Consul" when consul =>
                Answers.Json("""{ "consulName": "Consul", "host": "http://consul:8500", "rootPassword": "consul-secret" }"""),
            _ => new HttpResponseMessage(HttpStatusCode.NotFound)
        });

    /// <summary>
    /// The command text is a single argument, so the script's "$*" records exactly "migrate --to
    /// latest".
    /// </summary>
    private static Task<(int Code, string Output, string Error)> Migrator(Answers registry, string module = "orders")
        => Seltalia.Run(registry, "release", "update", "migrator", "--module", module, "--command", "migrate --to latest");

    [Fact]
    public async Task RunsTheMigratorInItsModuleFolderWithTheConsulFileAndTheEnvironment()
    {
        var registry = Registry();

        var (code, output, _) = await Migrator(registry);

        Assert.Equal(0, code);
        Assert.Contains("The migrator execution finished.", output);
        var seen = File.ReadAllLines(Seen);
        Assert.Equal(_moduleFolder, seen[0]);
        Assert.Equal("migrate --to latest", seen[1]);
        // The registry reports "production", and the script sees the variable capitalised as
        // "Production".
        Assert.Equal("Production", seen[2]);
        Assert.Equal("""{"Consul":{"Address":"http://consul:8500","Token":"consul-secret","RootFolder":null}}""", seen[3]);
        // The Consul file exists only while the migrator runs.
        Assert.False(File.Exists(Path.Combine(_moduleFolder, "aspnet_consul_config.json")));
        Assert.All(registry.Requests, x => Assert.Equal("Bearer registry-token", x.Request.Headers.Authorization!.ToString()));
    }

    [Fact]
    public async Task EachMissingPieceEndsInItsOwnMessageWithoutRunningTheMigrator()
    {
        var unknownModule = await Migrator(Registry(), "billing");
        var registryError = await Migrator(Registry(status: "Error"));
        var noConsul = await Migrator(Registry(consul: false));
        // Emptying the server value leaves the rest of the configuration intact for the next run.
        File.WriteAllText(_settings, File.ReadAllText(_settings).Replace("server: \"http://127.0.0.1:5080\"", "server: \"\""));
        var noInstance = await Migrator(Registry());
        // With the file deleted, SELTALIA_CONFIG points at nothing.
        File.Delete(_settings);
        var noSettings = await Migrator(Registry());

        Assert.Equal("The release manifest doesn't contain the Module billing.", unknownModule.Error.Trim());
        Assert.Equal("The IXTALOR Instance is not responding.", registryError.Error.Trim());
        Assert.Equal("The Consul service is not found in the IXTALOR instance registry.", noConsul.Error.Trim());
        Assert.StartsWith("The IXTALOR instance server address is not set.", noInstance.Error);
        Assert.StartsWith("The client configuration is not set.", noSettings.Error);
        Assert.All(new[] { unknownModule, registryError, noConsul, noInstance, noSettings }, x => Assert.Equal(1, x.Code));
        // None of the five failing runs reached the script.
        Assert.False(File.Exists(Seen));
    }

    [Fact]
    public async Task AFailedMigratorEndsInAnErrorAndLeavesNoConsulFile()
    {
        var migrator = Path.Combine(_moduleFolder, $"{_product}-orders-migrator");
        // The script is replaced by one that exits with code 3.
        File.WriteAllText(migrator, "#!/bin/sh\nexit 3\n");
        var failed = await Migrator(Registry());
        // With the script removed, the next run must also fail; only its exit code is checked.
        File.Delete(migrator);
        var missing = await Migrator(Registry());

        Assert.Equal("The migrator exited with code 3.", failed.Error.Trim());
        Assert.DoesNotContain("The migrator execution finished.", failed.Output);
        Assert.All(new[] { failed, missing }, x => Assert.Equal(1, x.Code));
        Assert.False(File.Exists(Path.Combine(_moduleFolder, "aspnet_consul_config.json")));
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("SELTALIA_CONFIG", _previousConfig);
        // Both deletions are recursive and remove everything the constructor and the runs created.
        Directory.Delete(Path.Combine("/tmp/seltalia/updates", _product), true);
        Directory.Delete(Path.GetDirectoryName(_settings)!, true);
    }
}
