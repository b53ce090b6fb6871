using k8s.Models;
using Ixtalor.Ctl.Models;

namespace Ixtalor.Ctl.HttpServices;

/// <summary>
/// Сервис доступа к контроллеру Kubernetes REST API.
/// </summary>
public interface IKubernetesApiHttpService {
  /// <summary>
  /// Получить информацию о deployment-е.
  /// </summary>
  /// <param name="k8s">Параметры доступа к контроллеру Kubernetes.</param>
  /// <param name="deployment">Имя deployment-а.</param>
  /// <param name="cancellationToken">Токен отмены операции.</param>
  /// <returns>Параметры deployment-а.</returns>
  ValueTask<V1Deployment?> GetDeployment(K8sAccessModel k8s, string deployment, CancellationToken cancellationToken);

  /// <summary>
  /// Обновить информацию о deployment-е.
  /// </summary>
  /// <param name="k8s">Параметры доступа к контроллеру Kubernetes.</param>
  /// <param name="deploymentName">Имя deployment-а.</param>
  /// <param name="deployment">Параметры deployment-а.</param>
  /// <param name="cancellationToken">Токен отмены операции.</param>
  /// <returns>Обещание обновить информацию.</returns>
  ValueTask UpdateDeployment(K8sAccessModel k8s, string deploymentName, V1Deployment deployment, CancellationToken cancellationToken);

  /// <summary>
  /// Обновить информацию о ingress.
  /// </summary>
  /// <param name="k8s">Параметры доступа к контроллеру Kubernetes.</param>
  /// <param name="ingress">Параметры ingress.</param>
  /// <param name="cancellationToken">Токен отмены операции.</param>
  /// <returns>Обещание обновить информацию.</returns>
  ValueTask UpdateIngress(K8sAccessModel k8s, V1Ingress ingress, CancellationToken cancellationToken);

  /// <summary>
  /// Перезапустить deployment.
  /// </summary>
  /// <param name="k8s">Параметры доступа к контроллеру Kubernetes.</param>
  /// <param name="deploymentName">Имя deployment-а.</param>
  /// <param name="deployment">Параметры deployment-а.</param>
  /// <param name="cancellationToken">Токен отмены операции.</param>
  /// <returns>Обещание перезапустить deployment.</returns>
  ValueTask RestartDeployment(K8sAccessModel k8s, string deploymentName, V1Deployment deployment, CancellationToken cancellationToken);

  /// <summary>
  /// Копировать файл в pod.
  /// </summary>
  /// <param name="k8s">Параметры доступа к контроллеру Kubernetes.</param>
  /// <param name="podAppLabel">Метка приложения pod-а.</param>
  /// <param name="sourceFilePath">Путь к исходному файла.</param>
  /// <param name="destinationFilePath">Путь назначения.</param>
  /// <param name="cancellationToken">Токен отмены операции.</param>
  /// <returns>Обещание завершить копирование.</returns>
  ValueTask CopyFileToPod(K8sAccessModel k8s, string podAppLabel, string sourceFilePath, string destinationFilePath, CancellationToken cancellationToken);

  /// <summary>
  /// Копировать папку в pod.
  /// </summary>
  /// <param name="k8s">Параметры доступа к контроллеру Kubernetes.</param>
  /// <param name="podAppLabel">Метка приложения pod-а.</param>
  /// <param name="sourceDirectoryPath">Путь к исходному папки.</param>
  /// <param name="destinationDirectoryPath">Путь назначения.</param>
  /// <param name="cancellationToken">Токен отмены операции.</param>
  /// <returns>Обещание завершить копирование.</returns>
  ValueTask CopyDirToPod(K8sAccessModel k8s, string podAppLabel, string sourceDirectoryPath, string destinationDirectoryPath, CancellationToken cancellationToken);

  /// <summary>
  /// Создать каталог в pod-е.
  /// </summary>
  /// <param name="k8s">Параметры доступа к контроллеру Kubernetes.</param>
  /// <param name="podAppLabel">Метка приложения pod-а.</param>
  /// <param name="directoryName">Имя каталога.</param>
  /// <param name="destinationDirectoryPath">Путь к родительской папке.</param>
  /// <param name="cancellationToken">Токен отмены операции.</param>
  /// <returns>Обещание обработать запрос.</returns>
  ValueTask CreateDirInPod(K8sAccessModel k8s, string podAppLabel, string directoryName, string destinationDirectoryPath, CancellationToken cancellationToken);

  /// <summary>
  /// Создать каталог в pod-е.
  /// </summary>
  /// <param name="k8s">Параметры доступа к контроллеру Kubernetes.</param>
  /// <param name="podAppLabel">Метка приложения pod-а.</param>
  /// <param name="directoryName">Имя каталога.</param>
  /// <param name="cancellationToken">Токен отмены операции.</param>
  /// <returns>Обещание обработать запрос.</returns>
  ValueTask CreateDirInPod(K8sAccessModel k8s, string podAppLabel, string directoryName, CancellationToken cancellationToken);

  /// <summary>
  /// Масштабировать количество реплик к deployment.
  /// </summary>
  /// <param name="k8s">Параметры доступа к контроллеру Kubernetes.</param>
  /// <param name="deploymentName">Имя deployment-а.</param>
  /// <param name="replicas">Количество реплик.</param>
  /// <param name="deployment">Параметры deployment-а.</param>
  /// <param name="cancellationToken">Токен отмены операции.</param>
  /// <returns>Обещание масштабировать deployment.</returns>
  ValueTask ScaleDeployment(K8sAccessModel k8s, string deploymentName, int replicas, V1Deployment deployment, CancellationToken cancellationToken);
}
