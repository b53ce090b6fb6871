namespace Ixtalor.Ctl.Services.TextEditor;

/// <summary>
/// Disposable, so any resources tied to the opened editor are released once the task that Invoke
/// returns has completed.
/// </summary>
public interface ITextEditor : IDisposable
{
    Task Invoke(string pathToFile);
}
