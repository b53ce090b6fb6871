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

            // A bool option is a plain flag: present means true, absent means false.
            Option<bool> alphaOption = new("--alpha", "Include pre-release versions in the package list.");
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
