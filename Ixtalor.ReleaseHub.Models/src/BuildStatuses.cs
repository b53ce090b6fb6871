namespace Ixtalor.ReleaseHub.Models
{
    /// <summary>
    /// Статус сборки
    /// </summary>
    public enum BuildStatuses
    {
        /// <summary>
        /// Создан
        /// </summary>
        Created,

        /// <summary>
        /// В процессе сборки
        /// </summary>
        InProgress,

        /// <summary>
        /// Завершён
        /// </summary>
        Finished = 3,

        /// <summary>
        /// Упал
        /// </summary>
        Failed
    }
}
