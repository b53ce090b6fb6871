namespace Ixtalor.Ctl.Services.TempFile;

/// <summary>
/// Предоставляет способ работы с временным файлом
/// </summary>
public interface ITempFileProvider
{
    /// <summary>
    /// Возвращает обертку для работы с файлом
    /// </summary>
    ITempFile GetTempFile();
}
