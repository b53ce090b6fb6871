namespace Ixtalor.ReleaseHub.Models
{
    /// <summary>
    /// Статус релиза
    /// </summary>
    public enum ReleaseStatuses
    {
        /// <summary>
        /// Альфа
        /// </summary>
        Alpha,

        /// <summary>
        /// Бета
        /// </summary>
        Beta,

        /// <summary>
        /// Релиз
        /// </summary>
        Release
    }
}
