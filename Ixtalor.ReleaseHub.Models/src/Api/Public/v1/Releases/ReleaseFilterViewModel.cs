using System.Collections.Generic;

namespace Ixtalor.ReleaseHub.Models.Api.Public.v1.Releases
{
    // ReSharper disable UnusedAutoPropertyAccessor.Global - ViewModel based on json contract
    public class ReleaseFilterViewModel
    {
        /// <summary>
        /// Название продукта
        /// </summary>
        public virtual string CompatibleFor { get; set; }
        /// <summary>
        /// Пред-релизная версия
        /// </summary>
        public virtual bool Alpha { get; set; }
        /// <summary>
        /// Массив версий (выводятся только те версии, которые есть в массиве)
        /// </summary>
        public virtual IEnumerable<string> Versions { get; set; }
    }
}
