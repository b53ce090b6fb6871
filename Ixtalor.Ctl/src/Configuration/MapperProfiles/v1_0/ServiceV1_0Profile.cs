/*
 * Mapster mappings from the web UI service list model to the public service models, parsing its
 * JsonConfig string into a JObject.
 */
using Mapster;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Services;
using ServiceListViewModel = Ixtalor.Core.Models.MicroserviceRegistry.Api.WebUi.v1.Services.ServiceListViewModel;
using Newtonsoft.Json.Linq;

namespace Ixtalor.Ctl.Configuration.MapperProfiles.v1_0;

public class ServiceV1_0Profile : IRegister
{
    public void Register(TypeAdapterConfig config)
    {
        // JObject.Parse throws on a null or malformed JsonConfig, failing the mapping; Status
        // stays unset.
        config.NewConfig<ServiceListViewModel, ServicePreviewViewModel>()
            .Map(
                dst => dst.JsonConfig,
                src => JObject.Parse(src.JsonConfig))
            .Ignore(dst => dst.Status);

        config.NewConfig<ServiceListViewModel, ServiceViewModel>()
            .Map(
                dst => dst.JsonConfig,
                src => JObject.Parse(src.JsonConfig))
            .Ignore(dst => dst.JsonTemplateTestResult);

        // JsonTemplateTestResult has no source here and stays unset.
        config.NewConfig<ServicePreviewViewModel, ServiceViewModel>()
            .Ignore(dst => dst.JsonTemplateTestResult);
    }
}
