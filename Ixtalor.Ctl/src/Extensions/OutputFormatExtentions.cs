/*
 * Prints a colored console summary of one microservice result. The first line holds the name and
 * status, followed by the error when the result failed. Beneath it are the failing templates,
 * built by FormatMicroserviceResult. A stylesheet colors the status words as the text is written.
 */
using System.Drawing;
using System.Text;
using Colorful;
using Ixtalor.Core.Models.MicroserviceRegistry;
using Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Microservices;
using Ixtalor.Ctl.Models;
using Console = Colorful.Console;

namespace Ixtalor.Ctl.Extensions
{
    public static class OutputFormatExtentions
    {
        public static void OutputResultMicroservice(this MicroserviceResult resultMicroservice)
        {
            // A null result prints nothing.
            if (resultMicroservice == null)
                return;

            var result = new StringBuilder();

            result.Append($"{resultMicroservice.Microservice.Name}: {resultMicroservice.Status}");
            if (resultMicroservice.Status == MicroserviceResult.MicroserviceResultStatus.Failed)
                result.Append($" {resultMicroservice.Error}");
            result.AppendLine();

            result.Append(FormatMicroserviceResult(resultMicroservice.Microservice.Templates));

            // Text defaults to white, and every occurrence of Ok, Failed and Warning in the output
            // is colored.
            StyleSheet stylesheet = new(Color.White);
            stylesheet.AddStyle("Ok", Color.LawnGreen);
            stylesheet.AddStyle("Failed", Color.Red);
            stylesheet.AddStyle("Warning", Color.Orange);
            Console.WriteStyled(result.ToString(), stylesheet);
        }

        static string FormatMicroserviceResult(IEnumerable<TemplateStatusViewModel> templateResults)
        {
            var sb = new StringBuilder();
            foreach (var templateResult in templateResults)
            {
                // Templates with no Failed status are left out entirely, even if they hold
                // warnings.
                if (templateResult.Statuses.Any(x => x.Result == ResultTypes.Failed))
                {
                    sb.AppendLine($"  [{templateResult.AppsettingsKey}]");
                    foreach (var st in templateResult.Statuses)
                    {
                        // Within a failing template, every non-Ok status is listed, warnings
                        // included.
                        if (st.Result != ResultTypes.Ok)
                        {
                            sb.Append($"    {st.ServiceName}: {st.Result}");

                            // Error details are appended only for failed statuses.
                            if (st.Result == ResultTypes.Failed)
                                sb.Append($" Detail: {st.ErrorDescription}");
                            sb.AppendLine();
                        }
                    }
                }
            }

            return sb.ToString();
        }
    }
}
