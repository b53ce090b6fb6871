/*
 * Declares writers for raw strings, typed values and tables; IOutputFormatter returns the
 * implementation for an output format.
 */
using System.Linq.Expressions;

namespace Ixtalor.Ctl.Services;

public interface IOutput
{
    /// <summary>
    /// Write
    /// </summary>
    void Write(string value);

    /// <summary>
    /// Write
    /// </summary>
    void Write<TValue>(TValue value);

    /// <summary>
    /// Each displayProperties expression maps a row to an object, so a property of any type can
    /// fill a cell.
    /// </summary>
    void WriteTable<TValue>(IEnumerable<TValue> value, IEnumerable<string> columns, params Expression<Func<TValue, Object>>[] displayProperties);
}
