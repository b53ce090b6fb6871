using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Ixtalor.Ctl.Extensions;

/// <summary>
/// Расширения для работы кода SQL кода
/// </summary>
public static class SqlQueryExtensions
{
    /// <summary>
    /// Разбивает строку SQL скрипта, информацию об одном запросе.
    /// В случае, если запрос строковый - удаляет переноса строки из этого запроса.
    /// </summary>
    public static string[] SplitCommands(this string batchCommand)
    {
        // The capture group makes Regex.Split keep each statement; semicolons inside single-quoted
        // literals do not end a statement. Text after the last semicolon is kept as its own
        // element.
        const string pattern = @"((?:(?:'[^']*')|[^;])*);";
        var queryCommands = Regex.Split(batchCommand, pattern, RegexOptions.Multiline);
        for (var i = 0; i < queryCommands.Length; i++)
            queryCommands[i] = queryCommands[i].Trim('\r', '\n');
        
        // Drops empty and whitespace-only pieces, so "a;;b;" yields two statements.
        return queryCommands.Where(x => x.Trim('\r', '\n').Trim() != string.Empty).ToArray();
    }
    
    /// <summary>
    /// Подготавливает параметры для объявлений шаблонов ClickHouse ReplacingMergeTree,
    /// чтобы Fluid воспринял их как строки.
    /// </summary>
    public static string PrepareReplacingMergeTreeParameters(this string input)
    {
        // Accepts either a backtick-quoted argument or a bare one without quotes or ")"; an
        // already single-quoted argument does not match and is left as is.
        const string pattern = @"\{\{ReplacingMergeTree\((?:`([^`]+)`|([^'\)]+))\)\}\}";
        return Regex.Replace(input, pattern, match =>
        {
            var value = !string.IsNullOrEmpty(match.Groups[1].Value) ? match.Groups[1].Value : match.Groups[2].Value;
            // Quadrupled braces in the interpolated string emit literal "{{" and "}}", e.g.
            // ReplacingMergeTree(`ver`) becomes ReplacingMergeTree('ver').
            return $"{{{{ReplacingMergeTree('{value}')}}}}";
        });
    }
    
    /// <summary>
    /// Подготавливает параметры для объявлений шаблонов ClickHouse CollapsingMergeTree,
    /// чтобы Fluid воспринял их как строки.
    /// </summary>
    public static string PrepareCollapsingMergeTreeParameters(this string input)
    {
        const string pattern = @"\{\{CollapsingMergeTree\((?:`([^`]+)`|([^'\)]+))\)\}\}";
        return Regex.Replace(input, pattern, match =>
        {
            var value = !string.IsNullOrEmpty(match.Groups[1].Value) ? match.Groups[1].Value : match.Groups[2].Value;
            return $"{{{{CollapsingMergeTree('{value}')}}}}";
        });
    }
    
    /// <summary>
    /// Подготавливает параметры для объявлений шаблонов ClickHouse GraphiteMergeTree,
    /// чтобы Fluid воспринял их как строки.
    /// </summary>
    public static string PrepareGraphiteMergeTreeParameters(this string input)
    {
        const string pattern = @"\{\{GraphiteMergeTree\((?:`([^`]+)`|([^'\)]+))\)\}\}";
        return Regex.Replace(input, pattern, match =>
        {
            var value = !string.IsNullOrEmpty(match.Groups[1].Value) ? match.Groups[1].Value : match.Groups[2].Value;
            return $"{{{{GraphiteMergeTree('{value}')}}}}";
        });
    }
    
    /// <summary>
    /// Подготавливает параметры для объявлений шаблонов ClickHouse VersionedCollapsingMergeTree,
    /// чтобы Fluid воспринял их как строки.
    /// </summary>
    public static string PrepareVersionedCollapsingMergeTreeParameters(this string input)
    {
        // Lazy match stops at the first ")}}", so arguments cannot contain that sequence.
        const string pattern = @"\{\{VersionedCollapsingMergeTree\((.*?)\)\}\}";
        return Regex.Replace(input, pattern, match =>
        {
            var content = match.Groups[1].Value.Trim();
            if (string.IsNullOrEmpty(content)) return match.Value;
            
            // Splits on every comma, including commas inside quotes, so each piece is wrapped
            // separately.
            var args = content.Split(',');
            for (var i = 0; i < args.Length; i++)
            {
                var trimmed = args[i].Trim();
                // Backticks are swapped for single quotes; pieces already single-quoted are kept;
                // anything else is wrapped.
                if (trimmed.StartsWith("`") && trimmed.EndsWith("`"))
                    args[i] = $"'{trimmed.Substring(1, trimmed.Length - 2)}'";
                else if (!trimmed.StartsWith("'") || !trimmed.EndsWith("'"))
                    args[i] = $"'{trimmed}'";
            }
            return $"{{{{VersionedCollapsingMergeTree({string.Join(", ", args)})}}}}";
        });
    }
    
    /// <summary>
    /// Подготавливает параметры для объявлений шаблонов ClickHouse SummingMergeTree,
    /// чтобы Fluid воспринял их как строки.
    /// </summary>
    public static string PrepareSummingMergeTreeParameters(this string input)
    {
        const string pattern = @"\{\{SummingMergeTree\((.*?)\)\}\}";
        return Regex.Replace(input, pattern, match =>
        {
            var content = match.Groups[1].Value.Trim();
            if (string.IsNullOrEmpty(content)) return match.Value;
            
            if (content.StartsWith("'") && content.EndsWith("'"))
                return match.Value;
            
            // Only a parenthesised column list is rewritten; a bare name stays untouched.
            if (content.StartsWith("(") && content.EndsWith(")"))
                return ProcessArrayContent(content.Substring(1, content.Length - 2).Trim());
            
            return match.Value;
        });
    }

    private static string ProcessArrayContent(string arrayContent)
    {
        var items = arrayContent.Split(',', System.StringSplitOptions.RemoveEmptyEntries);
        var result = new StringBuilder();

        for (var i = 0; i < items.Length; i++)
        {
            var item = items[i].Trim();
            if (item.StartsWith("`") && item.EndsWith("`"))
                item = item.Substring(1, item.Length - 2).Trim();

            result.Append(item);
            if (i < items.Length - 1) result.Append(", ");
        }

        // The whole list becomes one string, e.g. (`a`, b) gives SummingMergeTree('a, b').
        return $"{{{{SummingMergeTree('{result}')}}}}";
    }
}
