/*
 * Lists the three database kinds the tool can target, named in lowercase.
 */
namespace Ixtalor.Ctl.Models;

public enum DatabaseTypes
{
    pgsql,
    clickhouse,
    arangodb
}
