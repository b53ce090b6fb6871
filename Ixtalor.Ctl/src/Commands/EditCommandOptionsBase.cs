/*
 * Edit-command options base; a null or empty Editor selects the default editor.
 */
namespace Ixtalor.Ctl.Commands;

public abstract class EditCommandOptionsBase
{
    public virtual string? Editor { get; set; }
}
