/*
 * Returns the database executor service that matches a given database type.
 */
using Ixtalor.Ctl.Models;

namespace Ixtalor.Ctl.Services;

public interface IDbExecutorFactory
{
    IDbExecutorService CreateDbExecutor(DatabaseTypes database);
}
