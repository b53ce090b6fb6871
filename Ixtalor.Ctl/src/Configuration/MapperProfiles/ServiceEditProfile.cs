/*
 * Mapster mappings between service view, put and post models; members with matching names copy
 * across.
 */
using Mapster;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Services;

namespace Ixtalor.Ctl.Configuration.MapperProfiles;

public class ServiceEditProfile : IRegister
{
    public void Register(TypeAdapterConfig config)
    {
        config.NewConfig<ServicePreviewViewModel, ServicePutViewModel>();
        config.NewConfig<ServiceViewModel, ServicePutViewModel>();
        // ConsulName stays unset when a put model becomes a post model.
        config.NewConfig<ServicePutViewModel, ServicePostViewModel>()
            .Ignore(dst => dst.ConsulName);
    }
}
