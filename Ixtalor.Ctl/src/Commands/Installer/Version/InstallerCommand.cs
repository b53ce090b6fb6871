using System.CommandLine;

namespace Ixtalor.Ctl.Commands.Installer.Version
{
    /// <summary>
    /// The installers version commands.
    /// </summary>
    public class InstallerCommand : Command
    {
        /// <summary>
        /// Creates the instance of the <see cref="InstallerCommand"/>.
        /// </summary>
        public InstallerCommand() : base("installer", "Installation commands")
        {
            // Registers "version" as the only subcommand, so the full paths are "installer version
            // list" and "installer version download".
            AddCommand(new VersionCommand());
        }
    }
}
