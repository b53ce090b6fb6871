namespace Ixtalor.Ctl.Tests;

public class ProgramTests
{
    [Fact]
    public async Task HelpListsTheCommands()
    {
        var (code, output, _) = await Seltalia.Run(null, "--help");

        Assert.Equal(0, code);
        Assert.Contains("completion", output);
        Assert.Contains("installer", output);
        Assert.Contains("release", output);
    }

    [Fact]
    public async Task HandlerErrorPrintsItsMessageAndExitsNonZero()
    {
        var http = new Answers(_ => throw new HttpRequestException("Connection refused"));

        var (code, _, error) = await Seltalia.Run(http, "installer", "version", "list", "--token", "t", "--releaseHub", "http://127.0.0.1:9");

        Assert.Equal(1, code);
        Assert.Equal("Connection refused", error.Trim());
    }
}
