/*
 * Returns the output writer for a format, plain text when none is given.
 */
using Ixtalor.Ctl.Models;

namespace Ixtalor.Ctl.Services.Impl;

public interface IOutputFormatter
{
    IOutput Formatter(OutputFormats outputFormat = OutputFormats.plain);
}
