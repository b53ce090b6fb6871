/*
 * Supplies a disposable text editor, either the default or one chosen by name.
 */
namespace Ixtalor.Ctl.Services.TextEditor;

public interface ITextEditorProvider
{
    ITextEditor GetDefaultTextEditor();
    
    ITextEditor GetTextEditor(string editorName);
}
