/*
 * Declares a formatter that rewrites a command text using a database name and the microservices'
 * service templates.
 */
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices;

namespace Ixtalor.Ctl.Services;

public interface IDbCommandFormatter
{
    string Format(string command, string databaseName, IEnumerable<MicroserviceAtServiceTemplateViewModel> serviceTemplates);
}
