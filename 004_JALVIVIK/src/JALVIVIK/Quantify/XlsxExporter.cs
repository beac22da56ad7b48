/*
 * Writes the take-off rows as an .xlsx workbook, an Open XML package built with ZipArchive: one
 * sheet, a header row, then one row per QuantRow with the fixed columns, the business columns and
 * one column per chosen parameter. Texts go to the shared-strings part and numbers to numeric
 * cells, the way spreadsheet programs save them, so ReadBusiness reads back both this file and one
 * that a spreadsheet program has saved again. The export option names the currency that the price
 * and total cells are shown in. ReadBusiness finds its columns by header, so reordered or added
 * columns do not matter; the UniqueId column ties each row back to its element.
 */
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Xml.Linq;
using App.Resources;

namespace JALVIVIK.Quantify;

public static class XlsxExporter
{
    /// <summary>
    /// One parameter column: Header() is its header and JSON key, Key() the key into
    /// QuantRow.Parameters.
    /// </summary>
    public sealed class XlsxColumn
    {
        private readonly string header;
        private readonly string key;

        internal XlsxColumn(string header, string key) { this.header = header; this.key = key; }

        public string Header() => header;

        public string Key() => key;
    }

    private static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
    private static readonly XNamespace RelationshipId = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
    private static readonly XNamespace PackageRelationships = "http://schemas.openxmlformats.org/package/2006/relationships";
    private const string OfficeRelationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";

    /// <summary>The business columns, headed by the QuantRow property each one holds.</summary>
    private static readonly string[] Business = [nameof(QuantRow.CostCode), nameof(QuantRow.ItemName), nameof(QuantRow.Unit), nameof(QuantRow.UnitPrice), nameof(QuantRow.WastePercent), nameof(QuantRow.Supplier), nameof(QuantRow.Status), nameof(QuantRow.Notes), nameof(QuantRow.Total)];

    /// <summary>
    /// The columns of the ticked parameters, in list order; unticked parameters get none.
    /// </summary>
    public static List<XlsxColumn> Columns(IEnumerable<ParameterChoice> parameterChoices) => parameterChoices.Where(p => p.Selected).Select(p => new XlsxColumn(p.Name, p.Key)).ToList();

    /// <summary>
    /// Replaces the file at path with a workbook of the rows. Parameters an element lacks are
    /// written as the empty-value text.
    /// </summary>
    public static void Write(string path, IEnumerable<QuantRow> rows, IEnumerable<ParameterChoice> parameters, string option)
    {
        List<XlsxColumn> columns = Columns(parameters);
        List<string> strings = [];
        Dictionary<string, int> stringIndex = new(StringComparer.Ordinal);
        // Text cells point into the shared-strings list; each distinct text is stored once.
        XElement Text(string reference, string value)
        {
            if (!stringIndex.TryGetValue(value, out int index)) { index = strings.Count; stringIndex[value] = index; strings.Add(value); }
            return new XElement(Main + "c", new XAttribute("r", reference), new XAttribute("t", "s"), new XElement(Main + "v", index));
        }
        // Style 1 is the currency format of the price and total cells.
        XElement Number(string reference, double value, bool money = false) => new(Main + "c", new XAttribute("r", reference), money ? new XAttribute("s", 1) : null, new XElement(Main + "v", value.ToString("R", CultureInfo.InvariantCulture)));

        string[] headers = [nameof(QuantRow.UniqueId), StringTable.CachedString661(), StringTable.CachedString662(), StringTable.CachedString579(), StringTable.CachedString582(), StringTable.CachedString482(), StringTable.CachedString585(), StringTable.CachedString663(), StringTable.CachedString588(), StringTable.CachedString591(), .. Business, .. columns.Select(column => column.Header())];
        XElement sheetData = new(Main + "sheetData", new XElement(Main + "row", new XAttribute("r", 1), headers.Select((header, i) => Text(Reference(i, 1), header))));
        int line = 1;
        foreach (QuantRow row in rows)
        {
            line++;
            List<XElement> cells =
            [
                Text(Reference(0, line), row.UniqueId), Number(Reference(1, line), row.ElementId), Text(Reference(2, line), row.Document), Text(Reference(3, line), row.Category),
                Text(Reference(4, line), row.Family), Text(Reference(5, line), row.Type), Text(Reference(6, line), row.Level), Text(Reference(7, line), row.Mark),
                Number(Reference(8, line), row.Quantity), Text(Reference(9, line), row.QuantityUnit),
                Text(Reference(10, line), row.CostCode), Text(Reference(11, line), row.ItemName), Text(Reference(12, line), row.Unit), Number(Reference(13, line), row.UnitPrice, true),
                Number(Reference(14, line), row.WastePercent), Text(Reference(15, line), row.Supplier), Text(Reference(16, line), row.Status), Text(Reference(17, line), row.Notes),
                Number(Reference(18, line), row.Total, true),
            ];
            for (int i = 0; i < columns.Count; i++)
                cells.Add(Text(Reference(19 + i, line), row.Parameters.GetValueOrDefault(columns[i].Key(), StringTable.Text3())));
            sheetData.Add(new XElement(Main + "row", new XAttribute("r", line), cells));
        }

        // Quotes close a literal in a number format, so they are dropped from the currency text.
        string currency = option.Replace("\"", string.Empty);
        using FileStream stream = new(path, FileMode.Create);
        using ZipArchive zip = new(stream, ZipArchiveMode.Create);
        XNamespace types = "http://schemas.openxmlformats.org/package/2006/content-types";
        const string sheetml = "application/vnd.openxmlformats-officedocument.spreadsheetml.";
        Part(zip, "[Content_Types].xml", new XElement(types + "Types",
            new XElement(types + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
            new XElement(types + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
            new XElement(types + "Override", new XAttribute("PartName", "/xl/workbook.xml"), new XAttribute("ContentType", sheetml + "sheet.main+xml")),
            new XElement(types + "Override", new XAttribute("PartName", "/xl/worksheets/sheet1.xml"), new XAttribute("ContentType", sheetml + "worksheet+xml")),
            new XElement(types + "Override", new XAttribute("PartName", "/xl/sharedStrings.xml"), new XAttribute("ContentType", sheetml + "sharedStrings+xml")),
            new XElement(types + "Override", new XAttribute("PartName", "/xl/styles.xml"), new XAttribute("ContentType", sheetml + "styles+xml"))));
        Part(zip, "_rels/.rels", Relationships(("rId1", "officeDocument", "xl/workbook.xml")));
        Part(zip, "xl/workbook.xml", new XElement(Main + "workbook", new XAttribute(XNamespace.Xmlns + "r", RelationshipId),
            new XElement(Main + "sheets", new XElement(Main + "sheet", new XAttribute("name", nameof(Quantify)), new XAttribute("sheetId", 1), new XAttribute(RelationshipId + "id", "rId1")))));
        Part(zip, "xl/_rels/workbook.xml.rels", Relationships(("rId1", "worksheet", "worksheets/sheet1.xml"), ("rId2", "sharedStrings", "sharedStrings.xml"), ("rId3", "styles", "styles.xml")));
        Part(zip, "xl/worksheets/sheet1.xml", new XElement(Main + "worksheet", sheetData));
        Part(zip, "xl/sharedStrings.xml", new XElement(Main + "sst", new XAttribute("count", strings.Count), new XAttribute("uniqueCount", strings.Count),
            strings.Select(s => new XElement(Main + "si", new XElement(Main + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), s)))));
        Part(zip, "xl/styles.xml", new XElement(Main + "styleSheet",
            new XElement(Main + "numFmts", new XAttribute("count", 1), new XElement(Main + "numFmt", new XAttribute("numFmtId", 164), new XAttribute("formatCode", "#,##0.00 \"" + currency + "\""))),
            new XElement(Main + "fonts", new XAttribute("count", 1), new XElement(Main + "font", new XElement(Main + "sz", new XAttribute("val", 11)))),
            new XElement(Main + "fills", new XAttribute("count", 2), new XElement(Main + "fill", new XElement(Main + "patternFill", new XAttribute("patternType", "none"))), new XElement(Main + "fill", new XElement(Main + "patternFill", new XAttribute("patternType", "gray125")))),
            new XElement(Main + "borders", new XAttribute("count", 1), new XElement(Main + "border")),
            new XElement(Main + "cellStyleXfs", new XAttribute("count", 1), new XElement(Main + "xf", new XAttribute("numFmtId", 0))),
            new XElement(Main + "cellXfs", new XAttribute("count", 2), new XElement(Main + "xf", new XAttribute("numFmtId", 0), new XAttribute("xfId", 0)),
                new XElement(Main + "xf", new XAttribute("numFmtId", 164), new XAttribute("xfId", 0), new XAttribute("applyNumberFormat", 1)))));
    }

    /// <summary>
    /// The business data of each row by UniqueId, from the first sheet; a file that does not exist,
    /// or a sheet without a UniqueId column, gives an empty result. A later row with the same
    /// UniqueId replaces an earlier one.
    /// </summary>
    public static IReadOnlyDictionary<string, BusinessData> ReadBusiness(string path)
    {
        Dictionary<string, BusinessData> result = new(StringComparer.Ordinal);
        if (!File.Exists(path)) return result;
        using ZipArchive zip = ZipFile.OpenRead(path);
        // Shared strings may be split into formatted runs; their phonetic hints are not text.
        List<string> strings = Load(zip, "xl/sharedStrings.xml")?.Root!.Elements(Main + "si").Select(CellText).ToList() ?? [];
        XElement workbook = Load(zip, "xl/workbook.xml")!.Root!;
        string sheetId = (string)workbook.Element(Main + "sheets")!.Elements(Main + "sheet").First().Attribute(RelationshipId + "id")!;
        string target = (string)Load(zip, "xl/_rels/workbook.xml.rels")!.Root!.Elements(PackageRelationships + "Relationship").First(r => (string?)r.Attribute("Id") == sheetId).Attribute("Target")!;
        XElement sheet = Load(zip, target.StartsWith('/') ? target[1..] : "xl/" + target)!.Root!;

        List<Dictionary<int, string>> table = [];
        foreach (XElement row in sheet.Element(Main + "sheetData")!.Elements(Main + "row"))
        {
            Dictionary<int, string> cells = [];
            int next = 0;
            foreach (XElement cell in row.Elements(Main + "c"))
            {
                // A cell without a reference follows the one before it.
                string? reference = (string?)cell.Attribute("r");
                int column = reference is null ? next : Column(reference);
                next = column + 1;
                string? value = (string?)cell.Element(Main + "v");
                cells[column] = (string?)cell.Attribute("t") switch
                {
                    "s" when value is not null => strings[int.Parse(value, CultureInfo.InvariantCulture)],
                    "inlineStr" => CellText(cell),
                    _ => value ?? string.Empty,
                };
            }
            table.Add(cells);
        }
        if (table.Count == 0) return result;

        // The first column with a header wins, so a parameter column named like a business column
        // does not replace it.
        Dictionary<string, int> header = [];
        foreach ((int column, string name) in table[0].OrderBy(cell => cell.Key)) header.TryAdd(name, column);
        if (!header.TryGetValue(nameof(QuantRow.UniqueId), out _)) return result;
        foreach (Dictionary<int, string> cells in table.Skip(1))
        {
            string Get(string name) => header.TryGetValue(name, out int column) && cells.TryGetValue(column, out string? value) ? value : string.Empty;
            double Number(string name) => double.TryParse(Get(name), NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : 0;
            string uniqueId = Get(nameof(QuantRow.UniqueId));
            if (uniqueId.Length == 0) continue;
            result[uniqueId] = new BusinessData(Get(nameof(QuantRow.CostCode)), Get(nameof(QuantRow.ItemName)), Get(nameof(QuantRow.Unit)), Number(nameof(QuantRow.UnitPrice)), Number(nameof(QuantRow.WastePercent)), Get(nameof(QuantRow.Supplier)), Get(nameof(QuantRow.Status)), Get(nameof(QuantRow.Notes)));
        }
        return result;
    }

    /// <summary>Column letters then row number: column 0 of row 2 is A2, column 26 is AA.</summary>
    private static string Reference(int column, int row)
    {
        string letters = string.Empty;
        for (int n = column + 1; n > 0; n = (n - 1) / 26) letters = (char)('A' + (n - 1) % 26) + letters;
        return letters + row.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>The zero-based column of a cell reference such as AA12.</summary>
    private static int Column(string reference) => reference.TakeWhile(char.IsLetter).Aggregate(0, (n, c) => n * 26 + char.ToUpperInvariant(c) - 'A' + 1) - 1;

    private static string CellText(XElement element) => string.Concat(element.Descendants(Main + "t").Where(t => t.Parent?.Name != Main + "rPh").Select(t => t.Value));

    private static XDocument? Load(ZipArchive zip, string name)
    {
        ZipArchiveEntry? entry = zip.GetEntry(name);
        if (entry is null) return null;
        using Stream stream = entry.Open();
        return XDocument.Load(stream);
    }

    private static void Part(ZipArchive zip, string name, XElement root)
    {
        using Stream stream = zip.CreateEntry(name).Open();
        new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), root).Save(stream);
    }

    private static XElement Relationships(params (string Id, string Type, string Target)[] items) => new(PackageRelationships + "Relationships",
        items.Select(item => new XElement(PackageRelationships + "Relationship", new XAttribute("Id", item.Id), new XAttribute("Type", OfficeRelationships + item.Type), new XAttribute("Target", item.Target))));
}
