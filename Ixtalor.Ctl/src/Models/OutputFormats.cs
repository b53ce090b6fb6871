/*
 * Lists the two output formats; plain is the default IOutputFormatter.Formatter takes.
 */
namespace Ixtalor.Ctl.Models;

public enum OutputFormats
{
    plain,
    json
}
