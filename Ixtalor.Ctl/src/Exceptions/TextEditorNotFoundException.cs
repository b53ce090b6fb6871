/*
 * Thrown when no text editor has the requested name; message in Russian.
 */
namespace Ixtalor.Ctl.Exceptions;

public class TextEditorNotFoundException : Exception
{
    public TextEditorNotFoundException(string textEditorName) : base($"Текстовый редактор с именем {textEditorName} не найден.")
    {
    }
}
