/*
 * Runs the program with --help and expects exit code 0 and a listing of the completion, installer
 * and release commands.
 */
namespace Ixtalor.Ctl.Tests;

public class ProgramTests
{
    [Fact]
    public async Task HelpListsTheCommands()
    {
        // Null keeps the program's own HTTP handler, and standard error is ignored.
        var (code, output, _) = await Seltalia.Run(null, "--help");

        Assert.Equal(0, code);
        Assert.Contains("completion", output);
        Assert.Contains("installer", output);
        Assert.Contains("release", output);
    }

}
