/*
 * Builds a report with nine fixed fields plus one column per entry in columns, and serializes it
 * as indented JSON. The JSON goes to a sibling temporary path first, then is moved onto the output
 * path. If the output already exists, it is swapped in with File.Replace, which keeps the old file
 * as a timestamped backup. Any exception propagates to the caller, and a leftover temporary file
 * is removed either way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Options
{
    internal static class ReportExporter
    {
        internal static void ExportReport(string outputPath, string title, IReadOnlyList<JALVIVIK.Quantify.QuantRow> rows, IReadOnlyList<JALVIVIK.Quantify.ParameterChoice> parameterChoices)
        {
            // The same columns list sets both the header order and the keys of every record, so
            // headers and record values stay aligned.
            List<JALVIVIK.Quantify.XlsxExporter.XlsxColumn> columns = JALVIVIK.Quantify.XlsxExporter.Columns(parameterChoices);
            string[] headers = new[] { App.Resources.StringTable.CachedString661(), App.Resources.StringTable.CachedString662(), App.Resources.StringTable.CachedString579(), App.Resources.StringTable.CachedString582(), App.Resources.StringTable.CachedString482(), App.Resources.StringTable.CachedString585(), App.Resources.StringTable.CachedString663(), App.Resources.StringTable.CachedString588(), App.Resources.StringTable.CachedString591() }.Concat(columns.Select(column => column.Header())).ToArray();
            KeyValuePair<string, Dictionary<string, object>>[] records = rows.Select(row =>
            {
                Dictionary<string, object> values = new Dictionary<string, object>
                {
                    [App.Resources.StringTable.CachedString661()] = row.ElementId,
                    [App.Resources.StringTable.CachedString662()] = row.Document,
                    [App.Resources.StringTable.CachedString579()] = row.Category,
                    [App.Resources.StringTable.CachedString582()] = row.Family,
                    [App.Resources.StringTable.CachedString482()] = row.Type,
                    [App.Resources.StringTable.CachedString585()] = row.Level,
                    [App.Resources.StringTable.CachedString663()] = row.Mark,
                    [App.Resources.StringTable.CachedString588()] = row.Quantity,
                    [App.Resources.StringTable.CachedString591()] = row.QuantityUnit
                };
                foreach (JALVIVIK.Quantify.XlsxExporter.XlsxColumn column in columns)
                {
                    // Parameter values are written after the fixed fields, so a column key equal
                    // to a fixed label overwrites that field. An element without the parameter
                    // gets the Text3 value instead of throwing.
                    values[column.Header()] = row.Parameters.GetValueOrDefault(column.Key(), App.Resources.StringTable.Text3());
                }
                return new KeyValuePair<string, Dictionary<string, object>>(row.UniqueId, values);
            }).ToArray();
            // The timestamp is UTC, so reports made on machines in different time zones share one
            // time base.
            var envelope = new { Format = App.Resources.StringTable.CachedString664(), Version = 1, Title = title, CreatedUtc = DateTime.UtcNow, Headers = headers, Rows = records };
            string tempPath = outputPath + App.Resources.StringTable.CachedString665();
            try
            {
                File.WriteAllText(tempPath, JsonSerializer.Serialize(envelope, new JsonSerializerOptions { WriteIndented = true }));
                if (File.Exists(outputPath))
                {
                    // The backup name adds six characters of a new GUID after the timestamp, so
                    // two exports within the same timestamp still get distinct backups.
                    File.Replace(tempPath, outputPath, outputPath + App.Resources.StringTable.CachedString666() + DateTime.UtcNow.ToString(App.Resources.StringTable.CachedString667()) + App.Resources.StringTable.Text8() + Guid.NewGuid().ToString(App.Resources.StringTable.CachedString668()).Substring(0, 6));
                    return;
                }
                File.Move(tempPath, outputPath);
            }
            finally
            {
                // After a successful Replace or Move the temporary file is gone, so this only
                // deletes the partial file left when writing or moving failed.
                if (File.Exists(tempPath))
                {
                    File.Delete(tempPath);
                }
            }
        }
    }
}
