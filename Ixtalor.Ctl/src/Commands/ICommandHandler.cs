namespace Ixtalor.Ctl.Commands;

/// <summary>
/// Командный обработчик с входными параметрами.
/// </summary>
/// <typeparam name="TOptions">Тип входных параметров.</typeparam>
public interface ICommandHandler<TOptions>
  where TOptions : new() {
  /// <summary>
  /// Обработать команду.
  /// </summary>
  /// <param name="options">Входные параметры.</param>
  /// <param name="cancellationToken">Токен отмены операции.</param>
  /// <returns>Задача.</returns>
  Task Handle(TOptions options, CancellationToken cancellationToken);
}
