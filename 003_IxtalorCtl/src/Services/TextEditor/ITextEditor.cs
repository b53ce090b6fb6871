namespace Ixtalor.Ctl.Services.TextEditor;

/// <summary>
/// Disposable, so any resources tied to the opened editor are released after Invoke returns.
/// </summary>
public interface ITextEditor : IDisposable
{
    Task Invoke(string pathToFile);
}
