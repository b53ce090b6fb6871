/*
 * Mapster mappings that turn a fetched microservice view into the post model used for editing,
 * renaming key fields to template fields.
 */
using Mapster;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices;
using Newtonsoft.Json.Linq;

namespace Ixtalor.Ctl.Configuration.MapperProfiles;

public class MicroserviceEditProfile : IRegister
{
    public void Register(TypeAdapterConfig config)
    {
        // The microservice's Keys become the post model's Template; other members map by matching
        // names.
        config.NewConfig<MicroserviceViewModel, MicroservicePostViewModel>()
            .Map(
                dst => dst.Template,
                src => src.Keys
            );

        config.NewConfig<AppsettingsKeyViewModel, JMicroserviceTemplate>()
            .Map(
                dst => dst.AppsettingsKey,
                src => src.Name)
            .Map(
                dst => dst.Services,
                src => src.ServiceTemplates)
            .Map(
                dst => dst.Parameters,
                src => src.Params);
    }
}
