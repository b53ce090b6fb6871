/*
 * Gives edit commands a shared round trip through one temp file, obtained in the constructor:
 * serialize content as indented JSON into it, open it in the chosen text editor, check that it was
 * edited, and deserialize it back. Every step uses the same file, so the write must come before
 * the editor call, and the change check and read must come after it.
 */
using Ixtalor.Ctl.Exceptions;
using Ixtalor.Ctl.Services.TempFile;
using Ixtalor.Ctl.Services.TextEditor;
using Newtonsoft.Json;

namespace Ixtalor.Ctl.Commands;

public abstract class EditCommandHandlerBase<TOptions> : ICommandHandler<TOptions>
    where TOptions : EditCommandOptionsBase, new()
{
    protected readonly ITempFile _tempFile;
    protected readonly ITextEditorProvider _editorProvider;

    public abstract Task Handle(TOptions options, CancellationToken cancellationToken);

    public virtual async Task InvokeEditorAsync(EditCommandOptionsBase options)
    {
        // A null or empty editor name falls back to the provider's default editor.
        using var editor = string.IsNullOrEmpty(options.Editor)
            ? _editorProvider.GetDefaultTextEditor()
            : _editorProvider.GetTextEditor(options.Editor);

        // Awaited, so the editor is disposed only after the edit has ended.
        await editor.Invoke(_tempFile.FullName);
    }

    protected EditCommandHandlerBase(ITempFileProvider tempFileProvider, ITextEditorProvider editorProvider)
    {
        _tempFile = tempFileProvider.GetTempFile();
        _editorProvider = editorProvider;
    }

    protected virtual async Task SerializeIntoFileAsync(object content)
    {
        var serializedContent = JsonConvert.SerializeObject(content, Formatting.Indented);
        await _tempFile.Write(serializedContent);
    }

    protected virtual async Task<TResult?> DeserializedContent<TResult>()
    {
        var serializedContent = await _tempFile.ReadAll();

        return JsonConvert.DeserializeObject<TResult>(serializedContent);
    }

    protected virtual async Task ThrowIfFileDoesNotChangeAsync()
    {
        // An unchanged file stops the command here with a BadCommandRequestException.
        if (await _tempFile.WasExternalEdit() == false)
        {
            throw new BadCommandRequestException("No changes were made to the file, the service was not changed.");
        }
    }
}
