namespace Ixtalor.ReleaseHub.Models.Api.Public.v1.BuildPackages
{
    /// <summary>
    /// This class has no ChangeType, OldValue or NewValue. It lists each service as it stands in
    /// the build, unlike the changed-service entries.
    /// </summary>
    public class MicroserviceInBuildViewModel
    {
        /// <summary>
        /// Имя сервиса в кодовом виде
        /// Например ixtalor.standalone.microservice
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Версия сервиса в текущей сборке
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Имя шаблона, к которому относится сервис
        /// </summary>
        public string Template { get; set; }
    }
}
