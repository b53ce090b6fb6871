namespace Ixtalor.Ctl.Models;

/// <summary>
/// Distinguishes a full installation release from an update release.
/// </summary>
public enum ReleaseTypes
{
    /// <summary>
    /// Установочный релиз
    /// </summary>
    Installation,

    /// <summary>
    /// Обновление
    /// </summary>
    Update
}
