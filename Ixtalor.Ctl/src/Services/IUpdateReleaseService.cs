/*
 * Contract for reading the current release manifest and pushing release images to the instance,
 * either from an exported directory or from the release hub.
 */
using Ixtalor.Core.Models.MicroserviceRegistry;
using Ixtalor.Ctl.Configuration;
using Ixtalor.ReleaseHub.Models.Api.Public.v1.BuildPackages;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixtalor.Ctl.Services
{
    public interface IUpdateReleaseService
    {
        Task<ReleaseManifestViewModel> GetReleaseManifest();

        Task PushReleaseFromDirectory(
            IEnumerable<Models.Microservice> microservices);

        Task PushReleaseFromReleaseHub(
            IEnumerable<Models.Microservice> microservices);
    }
}
