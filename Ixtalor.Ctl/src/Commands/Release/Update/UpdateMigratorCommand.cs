/*
 * Runs the data migrator of one module from the unpacked current release against the live
 * instance. The handler loads the ReleaseHub context and checks that the release manifest lists
 * the module. It then confirms the registry is online, finds Consul in it, writes a temporary
 * Consul config file next to the migrator, marks the migrator executable and runs it with
 * ASPNETCORE_ENVIRONMENT taken from the registry's environment. The config file is written before
 * the process starts and deleted in a finally block. That way it is removed whether the migrator
 * succeeds, exits non-zero or fails to start.
 */
using System.CommandLine;
using Ixtalor.Ctl.Extensions;
using Ixtalor.Ctl.Configuration;
using Ixtalor.Ctl.ConfigurationFile.ConfigurationMembers;
using Ixtalor.Ctl.Exceptions;
using Ixtalor.Ctl.HttpServices;
using Ixtalor.Ctl.Services;
using Newtonsoft.Json;
using System;
using System.CommandLine.Invocation;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace Ixtalor.Ctl.Commands.Release.Update
{
    public class UpdateMigratorCommand : HandledCommandBase<UpdateMigratorCommand.CommandOptions, UpdateMigratorCommandHandler>
    {
        public UpdateMigratorCommand()
            : base("migrator", "Update the data using data migrator.")
        {
            // The module value is the manifest lookup key, the subdirectory of the release folder
            // and part of the migrator file name.
            AddOption(new Option<string>("--module",
                "The Product Module for which the rounting will be updated.")
            {
                Arity = ArgumentArity.ExactlyOne,
                IsRequired = true
            });

            // Passed to the migrator unchanged as its whole argument string.
            AddOption(new Option<string>("--command",
                "The execution command of the migrator exec file.")
            {
                Arity = ArgumentArity.ExactlyOne,
                IsRequired = true
            });
        }

        public class CommandOptions
        {
            public string Module { get; set; }
            public string Command { get; set; }
        }
    }

    public class UpdateMigratorCommandHandler
        : ICommandHandler<UpdateMigratorCommand.CommandOptions>
    {
        private readonly IReleaseStorageService _releaseStorageService;
        private readonly IConfigurationFileService _configurationFileService;
        private readonly IRegistryFactory _registryFactory;
        private readonly IUpdateReleaseService _updateReleaseService;

        public UpdateMigratorCommandHandler(
            IUpdateReleaseService updateReleaseService,
            IReleaseStorageService releaseStorageService,
            IConfigurationFileService configurationFileService,
            IRegistryFactory registryFactory)
        {
            _updateReleaseService = updateReleaseService;
            _registryFactory = registryFactory;
            _configurationFileService = configurationFileService;
            _releaseStorageService = releaseStorageService;
        }

        public async Task Handle(UpdateMigratorCommand.CommandOptions options,
            CancellationToken cancellationToken)
        {
            var context = await _configurationFileService
                .GetContext(ContextCheckParams.ReleaseHub);

            var registry = await _registryFactory.CreateRegistryApi();

            var releaseDir = _releaseStorageService
                .GetReleaseDirectory(
                    context, context.CurrentReleaseVersion.CurrentProduct,
                    context.CurrentReleaseVersion.CurrentVersion);

            var manifest = await _updateReleaseService
                .GetReleaseManifest();

            // Names are compared with ordinal, case-sensitive equality, and this check runs before
            // the registry status is queried.
            if (!manifest.ModuleVersions.Any(x => x.Name == options.Module))
            {
                throw new BadCommandRequestException(
                    $"The release manifest doesn't contain the Module {options.Module}.");
            }

            // Throws when the instance is not configured or only the registry is up; the returned
            // status also supplies the environment name used further down.
            var registryStatus = await registry.CheckRegistryOnline();

            // Получаем URL для Consul
            var consul = await registry.GetService(AppConstants.Consul.ConsulServiceName, true);

            if (consul == null)
            {
                throw new ReleaseUpdateException(
                    "The Consul service is not found in the IXTALOR instance registry.");
            }

            var moduleDirectory = Path.Combine(releaseDir.FullName, options.Module);

            // For product "crm" and module "billing" this gives
            // <releaseDir>/billing/crm-billing-migrator.
            var migratorFileName = Path.Combine(moduleDirectory,
                $"{context.CurrentReleaseVersion.CurrentProduct}-{options.Module}-migrator");

            // Формируем конфиг для Консула
            CreateConsulConfigFile(moduleDirectory, consul);

            // Everything after the config file is written sits in this try, so the finally below
            // always gets the chance to delete it.
            try
            {
                // Выставляем права на файл миграции
                SetMigratorPermissions(migratorFileName);

                // Запускаем DbMigrator из распакованного в release-temp каталога
                using var process = new Process
                {
                    StartInfo =
                    {
                        FileName = migratorFileName,
                        Arguments = options.Command,
                        RedirectStandardOutput = false,
                        RedirectStandardError = false,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        WorkingDirectory = moduleDirectory
                    }
                };

                // A registry environment "staging", for example, becomes "Staging".
                var dotnetEnvironment = registryStatus.Environment.NsToDotnetEnvironment();

                // StartInfo.EnvironmentVariables starts as a copy of this process's environment,
                // so the key may already be there and Add would throw on the duplicate.
                if (process.StartInfo.EnvironmentVariables.ContainsKey("ASPNETCORE_ENVIRONMENT"))
                {
                    process.StartInfo.EnvironmentVariables["ASPNETCORE_ENVIRONMENT"] = dotnetEnvironment;
                }
                else
                {
                    process.StartInfo.EnvironmentVariables.Add("ASPNETCORE_ENVIRONMENT", dotnetEnvironment);
                }

                // Output is not redirected, so the migrator writes straight to this console.
                process.Start();

                // A failing migrator ends the command with an error, after the cleanup below.
                process.WaitForExit();

                if (process.ExitCode != 0)
                {
                    throw new ReleaseUpdateException($"The migrator exited with code {process.ExitCode}.");
                }
            }
            finally
            {
                // Удаляем файл конфига Консула
                RemoveConsulFile(moduleDirectory);
            }

            Console.WriteLine("The migrator execution finished.");
        }

        /// <summary>
        /// Выставляем права 755 на файл мигратора, чтобы можно было запустить его на linux.
        /// </summary>
        private void SetMigratorPermissions(string migratorFileName)
        {
            Chmod.Set755(migratorFileName);
        }

        /// <summary>
        /// Serializes {"Consul": {...}} with the Consul host as Address and its root password as
        /// Token. The result goes into a fixed-name file in the module directory, overwriting any
        /// file already there.
        /// </summary>
        private void CreateConsulConfigFile(string moduleDirectory,
            Ixtalor.Core.Models.MicroserviceRegistry.Api.Public.v1.Services.ServiceViewModel consul)
        {
            var consulConfigFile = Path.Combine(moduleDirectory, "aspnet_consul_config.json");

            var config = JsonConvert.SerializeObject(new
            {
                Consul = new IxtalorConsulOptions()
                {
                    Address = consul.Host,
                    Token = consul.RootPassword
                }
            });

            File.WriteAllText(consulConfigFile, config);
        }

        /// <summary>
        /// File.Delete does not throw when the file is already gone.
        /// </summary>
        private void RemoveConsulFile(string moduleDirectory)
        {
            var consulConfigFile = Path.Combine(moduleDirectory, "aspnet_consul_config.json");
            File.Delete(consulConfigFile);
        }

        /// <summary>
        /// Sets Unix permission bits by calling chmod from the C library through P/Invoke.
        /// </summary>
        private static class Chmod
        {
            /// <summary>
            /// These are the standard POSIX mode bits, where 0x100, 0x80 and 0x40 are octal 400,
            /// 200 and 100.
            /// </summary>
            private const int S_IRUSR = 0x100;
            private const int S_IWUSR = 0x80;
            private const int S_IXUSR = 0x40;

            private const int S_IRGRP = 0x20;
            private const int S_IWGRP = 0x10;
            private const int S_IXGRP = 0x8;

            private const int S_IROTH = 0x4;
            private const int S_IWOTH = 0x2;
            private const int S_IXOTH = 0x1;

            [DllImport("libc", SetLastError = true)]
            private static extern int chmod(string pathname, int mode);

            public static void Set(string filename, int permissions)
            {
                // The path is made absolute against the current directory first, and any non-zero
                // return from chmod becomes an exception.
                if (chmod(Path.GetFullPath(filename), permissions) != 0)
                {
                    throw new Exception("Could not set Unix socket permissions");
                }
            }

            public static void Set755(string filename)
            {
                // 0x100|0x80|0x40 = 0x1C0, plus 0x20|0x8 = 0x28, plus 0x4|0x1 = 0x5, totals 0x1ED,
                // which is octal 755.
                Set(filename, S_IRUSR | S_IWUSR | S_IXUSR | S_IRGRP | S_IXGRP | S_IROTH | S_IXOTH); // 755
            }

            public static void Set644(string filename)
            {
                // 0x100|0x80|0x20|0x4 = 0x1A4, which is octal 644.
                Set(filename, S_IRUSR | S_IWUSR | S_IRGRP | S_IROTH); // 644
            }
        }
    }
}
