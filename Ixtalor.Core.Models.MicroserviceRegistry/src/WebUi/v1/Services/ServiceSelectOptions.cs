namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Services
{
    /// <summary>
    /// Опции получения списка сервисов.
    /// </summary>
    public class ServiceSelectOptions
    {
        /// <summary>
        /// Подгружать результат проверки подключения.
        /// </summary>
        public bool IncludeMsTemplateResult { get; set; }
    }
}
