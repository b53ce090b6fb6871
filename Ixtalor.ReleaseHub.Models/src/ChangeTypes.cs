namespace Ixtalor.ReleaseHub.Models
{
    /// <summary>
    /// Типы изменений микросервисов в сборке
    /// </summary>
    public enum ChangeTypes
    {
        /// <summary>
        /// Сервис добавлен
        /// </summary>
        Create,

        /// <summary>
        /// Обновлена версия сервиса
        /// </summary>
        VersionUpdate,

        /// <summary>
        /// Изменено имя сервиса
        /// </summary>
        NameUpdate,

        /// <summary>
        /// Сервис удалён
        /// </summary>
        Delete,

        /// <summary>
        /// Без изменений
        /// </summary>
        NoChanges
    }
}
