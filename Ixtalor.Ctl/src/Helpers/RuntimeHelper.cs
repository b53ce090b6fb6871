/*
 * Reports whether the current OS is Linux, which the environment helpers require.
 */
using System.Runtime.InteropServices;

namespace Ixtalor.Ctl.Helpers
{
    public class RuntimeHelper
    {
        public static bool IsLinux() => RuntimeInformation.IsOSPlatform(OSPlatform.Linux);
    }
}
