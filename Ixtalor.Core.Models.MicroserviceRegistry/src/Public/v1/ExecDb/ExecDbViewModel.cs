namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ExecDb
{

    /// <summary>
    /// Результат вызова execDb команд микросервисам с типом ConsulName = 'postgreSQL', 'mongodb', 'mysql' или 'mssql'. 
    /// </summary>
    public class ExecDbViewModel
    {
        /// <summary>
        /// Возвращает или задает информацию об успехе выполнения запроса: true - успешно выполнен, false - невыполнен
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Возвращает или задает информацию о причине ошибки если сообщения невыполнено 
        /// </summary>
        public string Reason { get; set; }
    }
}
