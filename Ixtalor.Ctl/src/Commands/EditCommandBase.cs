/*
 * Base for edit commands: ties typed options to an edit handler and registers an editor option.
 */
using System.CommandLine;

namespace Ixtalor.Ctl.Commands;

public abstract class EditCommandBase<TOptions, THandler> : HandledCommandBase<TOptions, THandler>
    where TOptions: EditCommandOptionsBase, new()
    where THandler: EditCommandHandlerBase<TOptions>
{
    protected EditCommandBase(string name, string? description = null)
        : base(name, description)
    {
        // ExactlyOne arity requires a single value whenever the option is given.
        var editorOption = new Option<string>("editor") {Arity = ArgumentArity.ExactlyOne};
        AddOption(editorOption);
    }
}
