/*
 * Adds a "completion" command that takes one shell name and prints completion text. It prints the
 * contents of a suggestions file when that file is present, and a fixed one-line placeholder
 * otherwise. The command class only declares the argument and the options type, while the handler
 * reads the file and writes through the plain output formatter.
 */
using System.CommandLine;
using System.CommandLine.Invocation;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Ixtalor.Ctl.Models;
using Ixtalor.Ctl.Services.Impl;

namespace Ixtalor.Ctl.Commands.Completion
{
    public class CompletionCommand : 
        HandledCommandBase<CompletionCommand.CompletionCommandOptions, CompletionCommandHandler>
    {
        public CompletionCommand() 
            : base("completion", "Автозавершение команд программы")
        {
            AddArgument(CreateBashCompleteArgument());
        }

        private static Argument CreateBashCompleteArgument()
        {
            // ExactlyOne makes the shell name mandatory, but "bash" is only offered as a
            // suggestion, so other values still parse.
            Argument<string> shellArg = new("shell") { Arity = ArgumentArity.ExactlyOne };
            shellArg.AddSuggestions("bash");
            return shellArg;
        }

        public class CompletionCommandOptions
        {
            public string Shell { get; set; }
        }
    }

    public class CompletionCommandHandler 
        : ICommandHandler<CompletionCommand.CompletionCommandOptions>
    {
        /// <summary>
        /// The name is relative, so it is looked up in the process's current working directory, not
        /// next to the executable.
        /// </summary>
        private const string SuggestFile = "seltalia-suggestions.bash";
        private readonly IOutputFormatter _output;

        public CompletionCommandHandler(IOutputFormatter output)
        {
            _output = output;
        }

        public Task Handle(CompletionCommand.CompletionCommandOptions options, 
            CancellationToken cancellationToken)
        {
            if (!File.Exists(SuggestFile))
            {
                ShowStandardSuggestFile();
            } else
            {
                ShowAppSuggestFile();
            }

            return Task.CompletedTask;
        }

        private void ShowStandardSuggestFile()
        {
            _output.Formatter(OutputFormats.plain)
                .Write("bash complete"); 
        }

        private void ShowAppSuggestFile()
        {
            var file = File.ReadAllText(SuggestFile);

            _output.Formatter(OutputFormats.plain)
                .Write(file);
        }
    }
}
