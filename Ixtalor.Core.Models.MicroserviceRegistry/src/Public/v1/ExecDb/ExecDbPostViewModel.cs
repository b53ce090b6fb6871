namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ExecDb
{
    /// <summary>
    /// Модель для execDb команд микросервисам с типом ConsulName = 'postgreSQL', 'mongodb', 'mysql' или 'mssql'
    /// Вызывает запрос к указанному серверу микросервиса 
    /// </summary>
    public class ExecDbPostViewModel
    {
        /// <summary>
        /// Строка запроса, используемая для вызова микросервисом
        /// </summary>
        public string Query { get; set; }
    }
}
