namespace Ixtalor.Ctl.Configuration;

/// <summary>
/// Константы, используемые в приложении.
/// </summary>
public static class AppConstants {
  /// <summary>
  /// Источник пакетов по умолчанию.
  /// </summary>
  public const string DefaultReleasePackageSource = "https://release-hub.ixtalor.example";

  /// <summary>
  /// Docker-registry по умолчанию.
  /// </summary>
  public const string DefaultDockerRegistrySource = "https://registry.ixtalor.example";

  /// <summary>
  /// Название папки для сохранения временных файлов в операционной системе (может быть переопределено во время выполнения).
  /// </summary>
  public const string DefaultTmpDirectoryName = "/tmp/seltalia";

  /// <summary>
  /// Название папки для сохранения загрузок из handler-ов.
  /// </summary>
  public const string DefaultDownloadsDirectoryName = "downloads";

  /// <summary>
  /// Название папки для сохранения обновлений из handler-ов.
  /// </summary>
  public const string DefaultUpdatesDirectoryName = "updates";

  /// <summary>
  /// Название папки для сохранения файлов из Docker-registry.
  /// </summary>
  public const string DefaultDockerFilesExportFolder = "containers";

  /// <summary>
  /// Включить отключение SSL верификации.
  /// </summary>
  public const string DisableSslVertification = "DisableSslVertification";

  /// <summary>
  /// Константы для плагинов агента.
  /// </summary>
  public static class AgentPlugins {
    /// <summary>
    /// Директория для обновления.
    /// </summary>
    public const string ModuleDir = "agent-plugins";

    /// <summary>
    /// Директория для загрузки на PODы.
    /// </summary>
    public const string DstDir = "/storage/plugins/";

    /// <summary>
    /// Имя микросервиса.
    /// </summary>
    public const string Microservice = "pl-agents-service-scheduler";
  }

  /// <summary>
  /// Константы для бизнес-календаря.
  /// </summary>
  public static class BusinessCalendar {
    /// <summary>
    /// Имя микросервиса.
    /// </summary>
    public const string Microservice = "pl-business-calendar-api-service";
  }

  /// <summary>
  /// Константы для Консула.
  /// </summary>
  public static class Consul {
    /// <summary>
    /// Имя сервиса.
    /// </summary>
    public const string ConsulServiceName = "Consul";

    /// <summary>
    /// Имя файла конфигурации по умолчанию.
    /// </summary>
    public const string DefaultAppsettingsKeyName = "appsettings.json";
  }

  /// <summary>
  /// Название переменных окружения.
  /// </summary>
  public static class EnvVariables {
    /// <summary>
    /// Использовать файл конфигурации.
    /// </summary>
    public const string CustomConfigFile = "SELTALIA_CONFIG";

    /// <summary>
    /// Включить режим отладки. Некоторые параметры берутся из yaml файла, даже если они указаны в командной строке CLI.
    /// </summary>
    public const string DebugMode = "SELTALIA_DEBUG";
  }

  /// <summary>
  /// Константы установщика.
  /// </summary>
  public static class Installer {
    /// <summary>
    /// Продукт установщика.
    /// </summary>
    public const string Product = "installer";

    /// <summary>
    /// Модуль установщика.
    /// </summary>
    public const string Module = "installer";
  }

  /// <summary>
  /// Константы для Kubernetes.
  /// </summary>
  public static class K8s {
    /// <summary>
    /// Имя сервиса.
    /// </summary>
    public const string K8sServiceName = "K8s";
  }

  /// <summary>
  /// Константы для Kubernetes API.
  /// </summary>
  public static class K8sOptions {
    /// <summary>
    /// Имя сервиса.
    /// </summary>
    public const string K8sOptionsServiceName = "KubeOptions";

    /// <summary>
    /// Имя провайдера Docker-registry.
    /// </summary>
    public const string DockerRegistry = "DockerRegistry";
  }

  /// <summary>
  /// Константы для реестра микросервисов.
  /// </summary>
  public static class IxtalorRegistry {
    /// <summary>
    /// Имя deployment-а реестра по умолчанию.
    /// </summary>
    public const string DefaultDeployment = "pl-microservice-registry-api-service";

    /// <summary>
    /// Имя образа по умолчанию.
    /// </summary>
    public const string DefaultImageName = "pl-microservice-registry-api-service";
  }

  /// <summary>
  /// Константы для RabbitMQ.
  /// </summary>
  public static class RabbitMQ {
    /// <summary>
    /// Имя сервиса.
    /// </summary>
    public const string RabbitMQServiceName = "RabbitMQ";
  }

  /// <summary>
  /// Константы для Redis.
  /// </summary>
  public static class Redis {
    /// <summary>
    /// Имя сервиса.
    /// </summary>
    public const string RedisServiceName = "Redis";
  }

  /// <summary>
  /// Константы для регистрации различных сервисов.
  /// </summary>
  public static class RegistryServices {
    /// <summary>
    /// Имя сервиса PostgreSQL.
    /// </summary>
    public const string PostgreSQL = "PostgreSQL";

    /// <summary>
    /// JSON-ключ для получения строки подключения в монике.
    /// </summary>
    public const string PostgreSQLConnectionStringJsonPath = ".DefaultConnection.ConnectionString";

    /// <summary>
    /// Имя сервиса ArangoDb.
    /// </summary>
    public const string ArangoDb = "ArangoDb";

    /// <summary>
    /// JSON-ключ для получения строки подключения в монике.
    /// </summary>
    public const string ArangoDbConnectionStringJsonPath = ".Default";

    /// <summary>
    /// Имя сервиса ClickHouse.
    /// </summary>
    public const string ClickHouseHttp = "ClickHouseHttp";

    /// <summary>
    /// Имя сервиса ClickHouse.
    /// </summary>
    public const string ClickHouse = "ClickHouse";

    /// <summary>
    /// JSON-ключ для получения строки подключения в монике.
    /// </summary>
    public const string ClickHouseConnectionStringJsonPath = ".DefaultConnection.ConnectionString";

    /// <summary>
    /// JSON-ключ для получения Флага использования кластера в монике
    /// </summary>
    public const string ClickHouseClusterEnabledStringJsonPath = ".DefaultConnection.ClickHouseCluster.Enabled";

    /// <summary>
    /// JSON-ключ для получения имени кластека в монике
    /// </summary>
    public const string ClickHouseClusterNameStringJsonPath = ".DefaultConnection.ClickHouseCluster.Name";

    /// <summary>
    /// JSON-ключ для получения имени движка в монике
    /// </summary>
    public const string ClickHouseClusterEngineStringJsonPath = ".DefaultConnection.ClickHouseCluster.Engine";
  }

  /// <summary>
  /// Константы для Релиз-хаба.
  /// </summary>
  public static class Release {
    /// <summary>
    /// Имя файла манифеста.
    /// </summary>
    public const string PackageFileName = "package.json";
  }
}
