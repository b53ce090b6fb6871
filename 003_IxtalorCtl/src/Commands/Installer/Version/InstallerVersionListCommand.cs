using System.CommandLine;

namespace Ixtalor.Ctl.Commands.Installer.Version
{
    /// <summary>
    /// The list installer versions command.
    /// </summary>
    public class InstallerVersionListCommand : HandledCommandBase<InstallerVersionListCommand.CommandOptions, InstallerVersionListCommandHandler>
    {
        /// <summary>
        /// Creates the instance of the <see cref="InstallerVersionListCommand" />.
        /// </summary>
        public InstallerVersionListCommand() : base("list", "Get a list of available installer packages.")
        {
            foreach (var option in VersionCommand.GetCommonOptions())
                AddOption(option);

            // Arity zero makes --alpha a plain flag: present means true, absent means false.
            Option<bool> alphaOption = new("--alpha", "Include pre-release versions in the package list.");
            alphaOption.Arity = ArgumentArity.Zero;
            AddOption(alphaOption);
        }

        /// <summary>
        /// List installer versions command options.
        /// </summary>
        public class CommandOptions
        {
            /// <summary>
            /// Include pre-release versions in the package list.
            /// </summary>
            public bool Alpha { get; set; }

            /// <summary>
            /// The token.
            /// </summary>
            public string? Token { get; set; }

            /// <summary>
            /// The url of the release hub service (https://{host}/api.).
            /// </summary>
            public string? ReleaseHub { get; set; } = "https://release-hub.example";
        }
    }
}
