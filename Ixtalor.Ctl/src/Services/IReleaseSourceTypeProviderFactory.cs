namespace Ixtalor.Ctl.Services;

/// <summary>
/// Chooses the release provider from the source directory, so a file source or ReleaseHub serves
/// the same calls.
/// </summary>
public interface IReleaseSourceTypeProviderFactory
{
    /// <summary>
    /// Создает объект для работы c релизами ReleaseSourceType (file|releasehub)
    /// </summary>
    IReleaseProvider CreateSourceTypeHandler(string sourceDir);
}
