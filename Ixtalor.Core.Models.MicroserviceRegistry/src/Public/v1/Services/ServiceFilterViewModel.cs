using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Services
{
    /// <summary>
    /// Модель, используемая для фильтрации списка сервисов. 
    /// </summary>
    public class ServiceFilterViewModel
    {
        /// <summary>
        /// Возвращает или задает список названий сервисов, по которым фильтруются сервисы.
        /// Учитывается сервис, если его ConsulName встречается в данном списке.
        /// Если данное поле пустое или в нем только null элементы, то учитываются все сервисы.
        /// Regex: ^[.A-Za-zА-Яа-я0-9 -\«\» ]*$
        /// </summary>
        public virtual string[] ConsulNames { get; set; }
    }
}
