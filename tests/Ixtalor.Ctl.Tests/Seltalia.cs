using System.Net;
using System.CommandLine.Parsing;
using Microsoft.Extensions.DependencyInjection;

// The tests swap the process's console streams, working folder and environment.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixtalor.Ctl.Tests;

/// <summary>
/// Runs the program's parser with its own services; only the HTTP answers come from the test.
/// </summary>
internal static class Seltalia
{
    public static async Task<(int Code, string Output, string Error)> Run(HttpMessageHandler? http, params string[] args)
    {
        var services = Program.ConfigureServices(new ServiceCollection());
        if (http is not null)
        {
            services.ConfigureHttpClientDefaults(client => client.ConfigurePrimaryHttpMessageHandler(() => http));
        }

        var parser = Program.BuildParser(services.BuildServiceProvider());
        var (output, error) = (new StringWriter(), new StringWriter());
        var (oldOutput, oldError) = (Console.Out, Console.Error);
        Console.SetOut(output);
        Console.SetError(error);
        try
        {
            var code = await parser.InvokeAsync(args);
            return (code, output.ToString(), error.ToString());
        }
        finally
        {
            Console.SetOut(oldOutput);
            Console.SetError(oldError);
        }
    }
}

/// <summary>
/// Answers each request with the test's function and keeps the requests with their bodies.
/// </summary>
internal class Answers : HttpMessageHandler
{
    private readonly Func<HttpRequestMessage, HttpResponseMessage> _answer;

    public Answers(Func<HttpRequestMessage, HttpResponseMessage> answer) => _answer = answer;

    public List<(HttpRequestMessage Request, string Body)> Requests { get; } = new();

    public static HttpResponseMessage Json(string json, HttpStatusCode status = HttpStatusCode.OK)
        => new(status) { Content = new StringContent(json, System.Text.Encoding.UTF8, "application/json") };

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var body = request.Content is null ? "" : await request.Content.ReadAsStringAsync(cancellationToken);
        Requests.Add((request, body));
        return _answer(request);
    }
}
