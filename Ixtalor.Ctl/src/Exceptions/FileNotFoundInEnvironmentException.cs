/*
 * Exception whose Russian message says the named file was not found in the environment.
 */
using System;

namespace Ixtalor.Ctl.Exceptions;

public class FileNotFoundInEnvironmentException : Exception
{
    public FileNotFoundInEnvironmentException(string fileName) : base($"Файл с именем {fileName} не найден в окружении.")
    {
    }
}
