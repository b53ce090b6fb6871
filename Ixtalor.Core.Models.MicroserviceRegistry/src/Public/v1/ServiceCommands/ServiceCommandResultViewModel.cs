using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ServiceCommands;
using Newtonsoft.Json.Linq;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.ServiceCommands
{
    /// <summary>
    /// Результат вызова команд. Тип данных - JObject, 
    /// поэтому при выводе информации по результату конкретной команды(например swagger), результат не отображается
    /// </summary>
    public class ServiceCommandResultViewModel
    {
        /// <summary>
        /// Результат выполнения команды(задаем как JObject, чтобы была возможность передать сериализованный результат)
        /// </summary>
        public JObject Result { get; set; }
    }
}
