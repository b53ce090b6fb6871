/*
 * Provides Linux-only environment lookups: resolving a program name to a full path, and reading
 * the default text editor from EDITOR or VISUAL. On any other OS the public lookups throw
 * NotSupportedOSException.
 */
using System.Diagnostics;
using Ixtalor.Ctl.Exceptions;

namespace Ixtalor.Ctl.Helpers
{
    public static class EnvironmentVariablesHelper
    {
        private const string _pathToLinuxEnvProgram = "env";
        
        /// <summary>
        /// Runs "env" with the name when an environment variable named "env" is set, and otherwise
        /// searches the file system. Empty env output falls back to the file-system search, and a
        /// final empty result throws FileNotFoundInEnvironmentException.
        /// </summary>
        public static string GetFileFullName(string fileName)
        {
            if (RuntimeHelper.IsLinux())
            {
                var envProgramFound = EnvProgramFound();
                
                var path = envProgramFound
                    ? GetFullNameFromEnvProgram(fileName)
                    : GetFullNameFromPath(fileName);

                if (string.IsNullOrEmpty(path) && envProgramFound)
                {
                    path = GetFullNameFromPath(fileName);
                }
                
                if (string.IsNullOrEmpty(path))
                {
                    throw new FileNotFoundInEnvironmentException(fileName);
                }
                return path;
            }

            throw new NotSupportedOSException(); 
        }

        public static string GetDefaultTextEditor()
        {
            if (RuntimeHelper.IsLinux())
            {
                return GetDefaultLinuxTextEditor();
            }

            throw new NotSupportedOSException(); 
        }

        /// <summary>
        /// On a non-Linux OS this throws instead of returning false, because GetDefaultTextEditor
        /// throws there.
        /// </summary>
        public static bool DefaultTextEditorExists() => !string.IsNullOrEmpty(GetDefaultTextEditor());
        
        public static bool ExistsInEnvironmentVariables(string name) 
            => !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(name));

        private static string GetDefaultCliEditor() 
            => Environment.GetEnvironmentVariable("EDITOR") ?? string.Empty;

        private static string GetDefaultVisualEditor()
            => Environment.GetEnvironmentVariable("VISUAL") ?? string.Empty;

        private static string GetDefaultLinuxTextEditor()
        {
            // EDITOR takes precedence over VISUAL, and an empty value counts as unset. If neither
            // is set, the result is an empty string.
            if (GetDefaultCliEditor() is {Length: > 0} cliEditor)
            {
                return cliEditor;
            }
            
            return GetDefaultVisualEditor() is {Length: > 0} visualEditor
                ? visualEditor
                : string.Empty;
        }

        /// <summary>
        /// This tests for a non-empty environment variable named "env", not for an executable file.
        /// </summary>
        private static bool EnvProgramFound()
        {
            return ExistsInEnvironmentVariables(_pathToLinuxEnvProgram);
        }

        private static string GetFullNameFromEnvProgram(string fileName)
        {
            // This starts "env <fileName>" with standard output captured so it can be read back as
            // the path.
            var psi = new ProcessStartInfo();
            psi.FileName = _pathToLinuxEnvProgram;
            psi.Arguments = fileName;
            psi.RedirectStandardOutput = true;
            
            using var process = Process.Start(psi);
            // The output is returned without its trailing newline. Empty output makes the caller
            // fall back to the PATH search.
            process!.WaitForExit();

            return process.StandardOutput.ReadToEnd().Trim(); 
        }

        /// <summary>
        /// The name is tried first as given, relative to the current directory, and returned fully
        /// qualified. Then each PATH entry is tried in order, and the first match is returned as
        /// combined. For example, with PATH "/usr/local/bin:/usr/bin" and "nano" only in /usr/bin,
        /// the result is "/usr/bin/nano". The method returns null if nothing matches.
        /// </summary>
        private static string? GetFullNameFromPath(string fileName)
        {
            if (File.Exists(fileName))
            {
                return Path.GetFullPath(fileName);
            }
            
            // An unset PATH gives one empty entry, so the loop only retests the bare name.
            var values = (Environment.GetEnvironmentVariable("PATH") ?? string.Empty);
            foreach (var path in values.Split(Path.PathSeparator))
            {
                var fullPath = Path.Combine(path, fileName);
                if (File.Exists(fullPath))
                {
                    return fullPath;
                }
            }

            return null;
        }
    }
}
