using System.CommandLine;

namespace Ixtalor.Ctl.Commands.Installer.Version
{
    /// <summary>
    /// The version download command.
    /// </summary>
    public class VersionDownloadCommand : HandledCommandBase<VersionDownloadCommand.CommandOptions, VersionDownloadCommandHandler>
    {
        /// <summary>
        /// Creates the instance of the <see cref="VersionDownloadCommand" />.
        /// </summary>
        public VersionDownloadCommand() : base("download", "Download installer.")
        {
            // Adds --token and --releaseHub; --token is required, so parsing fails before the
            // handler runs when it is missing.
            foreach (var option in VersionCommand.GetCommonOptions())
                AddOption(option);

            // Version to download
            Argument<string> versionArgument = new Argument<string>("version");
            // Exactly one version is required; it binds by name to CommandOptions.Version.
            versionArgument.Arity = ArgumentArity.ExactlyOne;
            versionArgument.Description = "Version to download.";
            AddArgument(versionArgument);

            // Destination
            var destinationOption = new Option<string>(
                "--dest",
                "The destination folder the installer will be downloaded."
                ) { IsRequired = false, Arity = ArgumentArity.ExactlyOne };

            // Optional; when omitted, Dest falls back to the working directory captured when the
            // options object is created.
            AddOption(destinationOption);
        }

        /// <summary>
        /// Download installer command options.
        /// </summary>
        public class CommandOptions
        {
            /// <summary>
            /// Release version to download.
            /// </summary>
            public string? Version { get; set; }

            /// <summary>
            /// The authentication token.
            /// </summary>
            public string? Token { get; set; }

            /// <summary>
            /// The url of the release hub service (https://{host}/api.).
            /// </summary>
            public string? ReleaseHub { get; set; } = "https://release-hub.example";

            /// <summary>
            /// The destination folder.
            /// </summary>
            public string Dest { get; set; } = Directory.GetCurrentDirectory();
        }
    }
}
