/*
 * Derives per-environment names: prefix "dev" with "billing" gives "dev_billing" and
 * "dev_billing_user".
 */
namespace Ixtalor.Ctl.Extensions
{
    public static class NamingExtensions
    {
        public static string GetUserName(this string microserviceName, string envPrefix) =>
            envPrefix + "_" + microserviceName + "_user";

        public static string GetDatabaseName(this string microserviceName, string envPrefix) =>
            envPrefix + "_" + microserviceName;
    }
}
