/*
 * Puts the "list" and "download" installer subcommands under one "version" command and builds the
 * options they share. Each subcommand calls GetCommonOptions in its own constructor, so each one
 * gets fresh Option instances.
 */
using System.CommandLine;

namespace Ixtalor.Ctl.Commands.Installer.Version
{
    /// <summary>
    /// The version commands.
    /// </summary>
    public class VersionCommand : Command
    {
        /// <summary>
        /// Creates the instance of the <see cref="VersionCommand" />.
        /// </summary>
        public VersionCommand() : base("version", "The server release versioning tools.")
        {
            AddCommand(new InstallerVersionListCommand());
            AddCommand(new VersionDownloadCommand());
        }

        /// <summary>
        /// Common command options.
        /// </summary>
        public static IEnumerable<Option> GetCommonOptions()
        {
            // The caller must supply --token with exactly one value. --releaseHub may be left out,
            // but if it is given it must have exactly one value.
            List<Option> options = new List<Option>();

            // Authentication token
            options.Add(
                new Option<string>(
                    "--token",
                    "Release Hub authorization token"
                )
                {
                    IsRequired = true,
                    Arity = ArgumentArity.ExactlyOne
                }
            );

            options.Add(
                new Option<string>(
                    "--releaseHub",
                    "The address of Release Hub."
                )
                {
                    IsRequired = false,
                    Arity = ArgumentArity.ExactlyOne
                });

            return options;
        }
    }
}
