namespace Ixtalor.ReleaseHub.Models
{
    /// <summary>
    /// Типы релизов
    /// </summary>
    public enum ReleaseTypes
    {
        /// <summary>
        /// Установка с нуля
        /// </summary>
        Installation,

        /// <summary>
        /// Обновление с существующей версии
        /// </summary>
        Update
    }
}
