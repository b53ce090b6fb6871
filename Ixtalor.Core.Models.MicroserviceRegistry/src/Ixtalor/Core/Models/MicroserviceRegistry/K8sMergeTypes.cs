namespace Ixtalor.Core.Models.MicroserviceRegistry
{
    /// <summary>
    /// Тип изменений для k8s конфигурации
    /// </summary>
    public enum K8sMergeTypes
    {
        /// <summary>
        /// Renaming a member may change the values that callers pass in.
        /// </summary>
        Patch,
        Replace
    }
}
