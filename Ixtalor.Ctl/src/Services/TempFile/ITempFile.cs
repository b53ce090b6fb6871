namespace Ixtalor.Ctl.Services.TempFile;

/// <summary>
/// A temporary file used for editing; WasExternalEdit tells whether anyone changed it after it was
/// written.
/// </summary>
public interface ITempFile
{
    string FullName { get; }

    Task Write(string content);

    Task<string> ReadAll();

    /// <summary>
    /// Файл был изменн извне
    /// </summary>
    Task<bool> WasExternalEdit();
}
