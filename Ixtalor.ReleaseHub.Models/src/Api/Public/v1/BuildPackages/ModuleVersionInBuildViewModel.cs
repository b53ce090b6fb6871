using System.Collections.Generic;
using System.Linq;

namespace Ixtalor.ReleaseHub.Models.Api.Public.v1.BuildPackages
{
    // ReSharper disable UnusedAutoPropertyAccessor.Global - ViewModel based on json contract
    public class ModuleVersionInBuildViewModel
    {
        /// <summary>
        /// Имя слоя в кодовом виде
        /// Например ixtalor.standalone.layer
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Версия слоя в текущей сборке
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Коллекция изменённых микросервисов
        /// </summary>
        public IEnumerable<ChangedMicroserviceInBuildViewModel> ChangedMicroservices { get; set; } = Enumerable.Empty<ChangedMicroserviceInBuildViewModel>();

        /// <summary>
        /// Коллекция актуальных микросервисов
        /// </summary>
        public IEnumerable<MicroserviceInBuildViewModel> FullMicroservices { get; set; } = Enumerable.Empty<MicroserviceInBuildViewModel>();
    }
}
