using System.Linq.Expressions;
using Ixtalor.Ctl.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixtalor.Ctl.Services.Impl;

/// <summary>
/// Default implementation of the <see cref="IOutputFormatter"/>: writes to the console, as plain
/// text or as indented JSON.
/// </summary>
public class DefaultOutputFormatter : IOutputFormatter
{
    public IOutput Formatter(OutputFormats outputFormat = OutputFormats.plain)
        => outputFormat == OutputFormats.json ? new JsonOutput() : new PlainOutput();

    private static IEnumerable<object?[]> Rows<TValue>(IEnumerable<TValue> values, Expression<Func<TValue, object>>[] displayProperties)
    {
        var getters = displayProperties.Select(x => x.Compile()).ToArray();
        return values.Select(value => getters.Select(getter => (object?)getter(value)).ToArray());
    }

    private class PlainOutput : IOutput
    {
        public void Write(string value) => Console.WriteLine(value);

        public void Write<TValue>(TValue value) => Console.WriteLine(value);

        /// <summary>
        /// A header row of the column names, then a row per value; each column is as wide as its
        /// widest cell.
        /// </summary>
        public void WriteTable<TValue>(IEnumerable<TValue> value, IEnumerable<string> columns, params Expression<Func<TValue, object>>[] displayProperties)
        {
            var table = Rows(value, displayProperties)
                .Select(row => row.Select(cell => cell?.ToString() ?? string.Empty).ToArray())
                .Prepend(columns.ToArray())
                .ToList();
            var widths = table[0].Select((_, i) => table.Max(row => i < row.Length ? row[i].Length : 0)).ToArray();

            foreach (var row in table)
            {
                Console.WriteLine(string.Join("  ", row.Select((cell, i) => i < widths.Length ? cell.PadRight(widths[i]) : cell)).TrimEnd());
            }
        }
    }

    private class JsonOutput : IOutput
    {
        private static readonly JsonSerializerSettings Settings = new()
        {
            Formatting = Formatting.Indented,
            Converters = { new StringEnumConverter() }
        };

        public void Write(string value) => Console.WriteLine(JsonConvert.SerializeObject(value, Settings));

        public void Write<TValue>(TValue value) => Console.WriteLine(JsonConvert.SerializeObject(value, Settings));

        /// <summary>
        /// A list of objects keyed by the column names.
        /// </summary>
        public void WriteTable<TValue>(IEnumerable<TValue> value, IEnumerable<string> columns, params Expression<Func<TValue, object>>[] displayProperties)
        {
            var names = columns.ToArray();
            var objects = Rows(value, displayProperties)
                .Select(row => names.Zip(row).ToDictionary(x => x.First, x => x.Second));
            Write(objects);
        }
    }
}
