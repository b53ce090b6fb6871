/*
 * Provides an awaitable wait that completes with the process exit code when the Exited event
 * fires, or is cancelled through a token.
 */
using System.Diagnostics;

namespace Ixtalor.Ctl.Helpers;

public static class ProcessHelper
{
    public static Task<int> WaitForExitAsync(this Process process, CancellationToken token = default)
    {
        if (process.HasExited)
        {
            return Task.FromResult(process.ExitCode);
        }
        
        // Exited is raised only with this enabled, so without it the task would never complete.
        process.EnableRaisingEvents = true;
        
        var tcs = new TaskCompletionSource<int>();
        process.Exited += (_, _) => { tcs.TrySetResult(process.ExitCode); };

        // An exit between the first check and the subscription raised no event.
        if (process.HasExited)
        {
            tcs.TrySetResult(process.ExitCode);
        }
        
        // A default token can never be cancelled, so no callback is registered for it.
        if (token != default)
        {
            token.Register(() => tcs.TrySetCanceled());
        }
        
        return tcs.Task;
    }
}
