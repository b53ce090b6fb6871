/*
 * Returns the command formatter that matches a given database type.
 */
using Ixtalor.Ctl.Models;

namespace Ixtalor.Ctl.Services;

public interface IDbCommandFormatterFactory
{
    IDbCommandFormatter CreateFormatter(DatabaseTypes type);
}
