/*
 * Checks that the completion command prints the bash script kept as seltalia-suggestions.bash in
 * the working folder, and a fixed placeholder line when no such file is there.
 */
namespace Ixtalor.Ctl.Tests;

public class CompletionTests
{
    [Fact]
    public async Task PrintsTheScriptFromTheWorkingFolderOrThePlaceholder()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var previous = Directory.GetCurrentDirectory();
        // The current folder belongs to the whole process, so the test moves into an empty
        // temporary folder and the finally block moves back and deletes it.
        Directory.SetCurrentDirectory(folder);
        try
        {
            var (_, placeholder, _) = await Seltalia.Run(null, "completion", "bash");

            var script = "complete -F _seltalia_complete seltalia\n";
            File.WriteAllText("seltalia-suggestions.bash", script);
            var (code, output, _) = await Seltalia.Run(null, "completion", "bash");

            Assert.Equal("bash complete", placeholder.Trim());
            Assert.Equal(0, code);
            // Trimming and then adding one newline makes the comparison ignore how many line
            // breaks the console write appends.
            Assert.Equal(script, output.TrimEnd() + "\n");
        }
        finally
        {
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(folder, true);
        }
    }
}
