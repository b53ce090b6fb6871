/*
 * Builds a dependency-injection container, builds the command-line parser over a fixed command
 * tree, and runs it on the arguments, returning the exit code. The container reaches each
 * invocation through middleware that adds it to the binding context. Any exception a handler
 * throws becomes one line on standard error and exit code 1 instead of a stack trace.
 */
using System.CommandLine;
using System.CommandLine.Builder;
using System.CommandLine.Parsing;
using Ixtalor.Ctl.Commands.Completion;
using Ixtalor.Ctl.Commands.Installer.Version;
using Ixtalor.Ctl.Commands.Release.Update;
using Ixtalor.Ctl.Services;
using Ixtalor.Ctl.Services.Impl;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtalor.Ctl;

public static class Program
{
    public static Task<int> Main(string[] args)
        => BuildParser(ConfigureServices(new ServiceCollection()).BuildServiceProvider()).InvokeAsync(args);

    /// <summary>
    /// Registers each command's handler and the services that it takes.
    /// </summary>
    public static IServiceCollection ConfigureServices(IServiceCollection services)
    {
        // Registers IHttpClientFactory, which DefaultRegistryFactory takes to create its clients.
        services.AddHttpClient();
        // The formatter is one shared instance; every other service and handler is created fresh
        // each time it is resolved.
        services.AddSingleton<IOutputFormatter, DefaultOutputFormatter>();
        services.AddTransient<IConfigurationFileService, DefaultConfigurationFileService>();
        services.AddTransient<IRegistryFactory, DefaultRegistryFactory>();
        services.AddTransient<IReleaseStorageService, DefaultReleaseStorageService>();
        services.AddTransient<IDockerRegistry, DefaultDockerRegistry>();
        services.AddTransient<IUpdateReleaseService, UpdateReleaseService>();

        // Handlers are registered as their own concrete types so they can be resolved by class.
        services.AddTransient<CompletionCommandHandler>();
        services.AddTransient<InstallerVersionListCommandHandler>();
        services.AddTransient<VersionDownloadCommandHandler>();
        services.AddTransient<UpdateMigratorCommandHandler>();
        return services;
    }

    /// <summary>
    /// The command tree; the handlers are taken from <paramref name="services"/>, and an error
    /// that a handler throws is printed as its message with exit code 1.
    /// </summary>
    public static Parser BuildParser(IServiceProvider services)
    {
        var root = new RootCommand("The command-line tool for the operators of an IXTALOR instance.")
        {
            new CompletionCommand(),
            new InstallerCommand(),
            new Command("release", "Release commands.")
            {
                new Command("update", "Update the instance to the current release.")
                {
                    // This nesting gives the path "release update migrator", which the tests
                    // invoke.
                    new UpdateMigratorCommand()
                }
            }
        };
        // The root's name is what help and usage text show as the program name.
        root.Name = "seltalia";

        return new CommandLineBuilder(root)
            .UseDefaults()
            .UseMiddleware(context => context.BindingContext.AddService(_ => services))
            .UseExceptionHandler((exception, context) =>
            {
                // Only the message is printed, which is why the tests can compare standard error
                // to exact sentences.
                Console.Error.WriteLine(exception.Message);
                context.ExitCode = 1;
            })
            .Build();
    }
}
