namespace Ixtalor.Ctl.Extensions;

/// <summary>
/// Параметры проверки контекста.
/// </summary>
public enum ContextCheckParams {
  /// <summary>
  /// Обязательно необходима информация об инстансе.
  /// </summary>
  Instance,

  /// <summary>
  /// Обязательно необходима информация о релиз-хабе.
  /// </summary>
  ReleaseHub,

  /// <summary>
  /// Обязательно необходима информация о текущем установленном продукте в инстансе.
  /// </summary>
  CurrentVersion,
}
