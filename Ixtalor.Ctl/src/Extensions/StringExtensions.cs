/*
 * Removes all carriage returns and line feeds, so "a\r\nb" becomes "ab".
 */
namespace Ixtalor.Ctl.Extensions;

public static class StringExtensions
{
    public static string RemoveRNChars(this string value) => value.Replace("\r", "").Replace("\n", "");
}
