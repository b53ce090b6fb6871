namespace Ixtalor.Core.Models.MicroserviceRegistry
{
    /// <summary>
    /// Статусы для микросервиса: Запущен, Не запущен или Ошибка запуска
    /// </summary>
    public enum RegStatuses
    {
        /// <summary>
        /// Written as names through StringEnumConverter, so renaming a member breaks clients.
        /// </summary>
        Initialized,
        NotInitialized,
        Error,
        Drain
    }
}
