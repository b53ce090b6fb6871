using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices
{
    /// <summary>
    /// Модель, используемая для фильтрации списка микросервисов. 
    /// </summary>
    public class MicroserviceFilterViewModel
    {
        /// <summary>
        /// Возвращает или задает список идентификаторов сервисов, по которым фильтруются микросервисы.
        /// Учитывается микросервис, если его Id встречается в данном списке.
        /// Если данное поле пустое или в нем только null элементы, то учитываются все микросервисы.
        /// </summary>
        public virtual IEnumerable<long> Ids { get; set; }

        /// <summary>
        /// Возвращает или задает список названий модулей, по которым фильтруются микросервисы.
        /// Учитывается микросервис, если его ModuleName встречается в данном списке.
        /// Если данное поле пустое или в нем только null элементы, то учитываются все микросервисы.
        /// Regex: ^[.A-Za-zА-Яа-я0-9 -\«\» ]*$
        /// </summary>
        public virtual IEnumerable<string> ModuleNames { get; set; }

        /// <summary>
        /// Возвращает или задает список названий сервисов, по которым фильтруются микросервисы.
        /// Учитывается сервис, если его Name встречается в данном списке.
        /// Если данное поле пустое или в нем только null элементы, то учитываются все сервисы.
        /// Regex: ^[.A-Za-zА-Яа-я0-9 -\«\» ]*$
        /// </summary>
        public virtual IEnumerable<string> Names { get; set; }
    }
}
