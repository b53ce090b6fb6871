namespace Ixtalor.Core.Models.MicroserviceRegistry
{
    /// <summary>
    /// Типы результата проверки конфигурации сервиса/микросервиса
    /// </summary>
    public enum ResultTypes
    {
        /// <summary>
        /// Written as names in the JSON, so renaming a member changes the API.
        /// </summary>
        Ok,
        Failed,
        Warning
    }
}
