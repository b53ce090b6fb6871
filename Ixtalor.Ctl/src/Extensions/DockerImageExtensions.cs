/*
 * Builds versioned image names and JSON file names for microservices, and works out which
 * container images a microservice deploys. Both name forms go through GetImageName, so "billing"
 * with version "1.2.0" becomes "billing-1.2.0" or "billing-1.2.0.json". ExtractImageNames pairs
 * each image name with the microservice version. It takes those names from every K8s section found
 * anywhere in the microservice's JSON template.
 */
using Ixtalor.Ctl.Configuration;
using Ixtalor.Ctl.Models;
using Newtonsoft.Json.Linq;

namespace Ixtalor.Ctl.Extensions
{
    public static class DockerImageExtensions
    {
        public static string ImageName(this (string name, string version) microservice) =>
            GetImageName(microservice.name, microservice.version);

        public static string ImageFileName(this (string name, string version) microservice) =>
            GetImageName(microservice.name, microservice.version) + ".json";

        public static string ImageName(this Microservice microservice) =>
            GetImageName(microservice.Name, microservice.Version);

        public static string ImageFileName(this Microservice microservice) =>
            GetImageName(microservice.Name, microservice.Version) + ".json";

        public static IEnumerable<(string name, string version)> ExtractImageNames(this Microservice microservice)
        {
            // The name "frontend" yields two fixed image names and stops here, so its template is
            // never parsed.
            if (microservice.Name == "frontend")
            {
                yield return ("frontend-dit", microservice.Version);
                yield return ("frontend-box", microservice.Version);
                yield break;
            }

            // The default image yields its own name and then falls through, so its template
            // sections are also scanned and may add more names.
            if (microservice.Name == AppConstants.IxtalorRegistry.DefaultImageName)
            {
                yield return (microservice.Name, microservice.Version);
            }

            // The template must parse as a JSON array; the recursive "$..K8s" query matches K8s
            // properties at any depth.
            var templates = JArray.Parse(microservice.Template).SelectTokens("$..K8s");
            var name = microservice.Name;

            foreach (var k8sToken in templates)
            {
                // The app name defaults to the microservice name; a non-empty appName property
                // replaces it after %Name% substitution.
                var appName = name;
                if (k8sToken.Children<JProperty>().Any(x => x.Name == "appName"))
                {
                    var value = k8sToken.Children<JProperty>().First(x => x.Name == "appName").Value?.ToString();
                    if (!string.IsNullOrEmpty(value))
                        appName = value.Replace("%Name%", name);
                }

                // Sections without a deployment container yield nothing.
                var container = k8sToken.SelectToken(".deployment.container");
                if (container != null)
                {
                    if (container.Children<JProperty>().Any(x => x.Name == "name"))
                    {
                        var containerName = container.Children<JProperty>().First(x => x.Name == "name").Value?.ToString();
                        if (!string.IsNullOrEmpty(containerName))
                        {
                            // %AppName% is replaced before %Name%. For example, name "billing"
                            // with appName "%Name%-api" and container name "%AppName%-worker"
                            // gives "billing-api-worker".
                            yield return (containerName.Replace("%AppName%", appName).Replace("%Name%", name), microservice.Version);
                        }
                    }

                    else if (container.Children<JProperty>().Any(x => x.Name == "image"))
                    {
                        // A container that declares an image but no name yields the microservice
                        // name rather than the app name.
                        yield return (name, microservice.Version);
                    }

                    else
                    {
                        yield return (appName, microservice.Version);
                    }
                }
            }
        }

        private static string GetImageName(string name, string version) => $"{name}-{version}";
    }
}
