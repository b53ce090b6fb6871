using System.CommandLine;
using System.CommandLine.Invocation;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtalor.Ctl.Commands;

/// <summary>
/// A command whose options and arguments are bound by name onto a new options object, which is
/// handed to the handler taken from the program's services. A property that no given option or
/// argument names keeps the value that the options class sets.
/// </summary>
public abstract class HandledCommandBase<TOptions, THandler> : Command
    where TOptions : new()
    where THandler : ICommandHandler<TOptions>
{
    protected HandledCommandBase(string name, string? description = null)
        : base(name, description)
    {
        Handler = CommandHandler.Create<TOptions, IServiceProvider, CancellationToken>(HandleAsync);
    }

    private static async Task HandleAsync(TOptions options, IServiceProvider services, CancellationToken cancellationToken)
    {
        await services.GetRequiredService<THandler>().Handle(options, cancellationToken);
    }
}
