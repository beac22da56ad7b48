// Part 004 (Quantify): the jobs behind the take-off window, through DataService, ProfileStore,
// ReportExporter and XlsxExporter, on models built against the Revit stand-in.
using System.IO.Compression;
using System.Text.Json;
using System.Xml.Linq;
using App.Resources;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using JALVIVIK.Quantify;
using LicenseCheck;
using Localization;
using Xunit;

namespace JALVIVIK.Tests;

/// <summary>
/// Every test builds its own model through Build, and writes files only into fresh temp folders;
/// the profile test instead relies on the profile store starting empty for this run.
/// </summary>
public class QuantifyTests
{
    /// <summary>
    /// A fixed GUID marks the second "Note" parameter as shared, so two wall parameters carry the
    /// same name but differ in identity.
    /// </summary>
    private static readonly Guid SharedNote = new("6f1d8c1e-2b4a-4c7d-9e5f-0a1b2c3d4e5f");

    /// <summary>
    /// Wall carries the parameters and a volume, Beam a location line, Door sits on the ground
    /// level and Upstairs on the level outside the plan view.
    /// </summary>
    private sealed record TakeOff(Document Doc, UIDocument Ui, Element Wall, Element Beam, Element Door, Element Upstairs);

    /// <summary>A wall with a volume and every kind of parameter, a beam with a location curve, and
    /// two doors, one of them on the upper level that the plan view does not show.</summary>
    private static TakeOff Build(ForgeTypeId? lengthUnit = null)
    {
        Document doc = TestSetup.NewModel();
        // Metres unless a caller asks otherwise; the rows test builds a second model in feet to
        // compare the two unit systems.
        doc.LengthUnit = (lengthUnit ?? UnitTypeId.Meters).TypeId;
        // All creation happens inside one committed transaction, and the finished TakeOff is
        // handed back out of it.
        return TestSetup.Change(doc, () =>
        {
            // Two levels at elevations 0 and 10; only the ground level gets a plan, which is why
            // the upper door drops out of the active-view scope.
            Autodesk.Revit.DB.Level ground = Autodesk.Revit.DB.Level.Create(doc, 0), upper = Autodesk.Revit.DB.Level.Create(doc, 10);
            ViewFamilyType planType = doc.Add(new ViewFamilyType { Data = { ["ViewFamily"] = ViewFamily.FloorPlan } });
            // Making the ground plan the active view defines what DataScope.ActiveView counts:
            // Doors:1 instead of Doors:2.
            doc.ActiveView = ViewPlan.Create(doc, planType.Id, ground.Id);
            ElementType wallType = doc.Add(new ElementType { Data = { ["Name"] = "W200", ["FamilyName"] = "Basic Wall" } });
            // The only type parameter in the model; it appears in the choices under the type
            // marker, and its value EI60 reaches the wall's row through the type.
            wallType.AddParameter("Fire rating", StorageType.String, "EI60");
            // Each placed element is named after its category's enum text, so a door with no type
            // ends up with the item name "OST_Doors".
            Element Place(BuiltInCategory category, Autodesk.Revit.DB.Level level, ElementType? type = null)
            {
                Element e = doc.Add(new Element { Data = { ["Name"] = category.ToString() } });
                e.SetCategory(category);
                e.LevelId = level.Id;
                if (type != null) e.SetTypeId(type.Id);
                return e;
            }
            Element wall = Place(BuiltInCategory.OST_Walls, ground, wallType);
            wall.AddParameter("", StorageType.String); // no definition
            // Stored in internal cubic feet; 35.3147 ft³ is 1 m³, so the metric row reports 1.0
            // after rounding to four places, while the feet model keeps 35.3147.
            wall.AddParameter("Volume", StorageType.Double, 35.3147, BuiltInParameter.HOST_VOLUME_COMPUTED, spec: SpecTypeId.Volume.TypeId);
            wall.AddParameter("Mark", StorageType.String, "W-1", BuiltInParameter.ALL_MODEL_MARK);
            // Same name as the next line but without a GUID, so the choices list numbers the two
            // "Note" entries 1 and 2.
            wall.AddParameter("Note", StorageType.String, "project");
            wall.AddParameter("Note", StorageType.String, "shared", guid: SharedNote);
            wall.AddParameter("Layers", StorageType.Integer, 3);
            // An element-id value; the rows show it as "Level 1", the name of the referenced
            // ground level.
            wall.AddParameter("Base", StorageType.ElementId, ground.Id);
            Element beam = Place(BuiltInCategory.OST_GenericModel, ground);
            // A 10-unit line in internal feet, which the metric row turns into 3.048 m and the
            // feet row keeps as 10.0.
            beam.SetLocation(XYZ.Zero, new XYZ(10, 0, 0));
            return new TakeOff(doc, new UIDocument(doc), wall, beam, Place(BuiltInCategory.OST_Doors, ground), Place(BuiltInCategory.OST_Doors, upper));
        });
    }

    /// <summary>
    /// A new GUID-named folder on each call keeps exported files and backups apart, so the backup
    /// check can expect exactly one other file.
    /// </summary>
    private static string TempFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "quantify-" + Guid.NewGuid().ToString("N"))).FullName;

    [Fact]
    public void CategoriesCountTheModelTheActiveViewAndTheSelection()
    {
        TakeOff m = Build();
        // Joins name:count pairs in the order Categories returns them; a category with no members
        // in scope does not appear, as GenericModel shows under Selection.
        string Counts(DataScope scope) => string.Join(",", DataService.Categories(m.Ui, scope).Select(c => c.Name + ":" + c.Count));
        Assert.Equal("Doors:2,GenericModel:1,Walls:1", Counts(DataScope.EntireModel));
        Assert.Equal("Doors:1,GenericModel:1,Walls:1", Counts(DataScope.ActiveView));
        // The selection scope counts the upper door even though the active view hides it.
        m.Ui.Selection.SetElementIds([m.Upstairs.Id, m.Wall.Id]);
        Assert.Equal("Doors:1,Walls:1", Counts(DataScope.Selection));
        // A category filter keeps only the chosen categories.
        Assert.Equal([m.Door, m.Upstairs], DataService.Elements(m.Ui, DataScope.EntireModel, [new ElementId(BuiltInCategory.OST_Doors)]));
    }

    [Fact]
    public void ParametersOfInstancesAndTypesResolveToTheirValuesInRows()
    {
        TakeOff m = Build();
        List<ParameterChoice> choices = DataService.Parameters([m.Wall, m.Door]);
        // Marker text for instance parameters; it is combined with the numbering texts in the two
        // "Note" checks below.
        string instance = StringTable.CachedString768() + StringTable.CachedString481();
        // Two instance parameters named alike are numbered; the type's parameter is marked as such.
        Assert.Contains("Note" + instance + StringTable.CachedString469() + "1" + StringTable.CachedString470(), choices.Select(c => c.Name));
        Assert.Contains("Note" + instance + StringTable.CachedString469() + "2" + StringTable.CachedString470(), choices.Select(c => c.Name));
        Assert.Contains("Fire rating" + StringTable.CachedString768() + nameof(QuantRow.Type), choices.Select(c => c.Name));
        // Seven choices: the six named wall instance parameters plus the type's Fire rating; the
        // parameter with an empty name and the door, which has none, add nothing.
        Assert.Equal(7, choices.Count);

        foreach (ParameterChoice choice in choices) choice.Selected = true;
        QuantRow wall = DataService.Rows(m.Doc, [m.Wall], choices).Single();
        // Values are sorted before comparing, so the order of the parameter dictionary does not
        // matter.
        Assert.Equal(["1 m³", "3", "EI60", "Level 1", "project", "shared", "W-1"], wall.Parameters.Values.Order());
        // An element without the parameters shows the empty-value text for each.
        QuantRow door = DataService.Rows(m.Doc, [m.Door], choices).Single();
        Assert.All(door.Parameters.Values, v => Assert.Equal(StringTable.Text3(), v));
    }

    [Fact]
    public void RowsMeasureInTheModelsUnitSystemAndKeepEarlierBusinessData()
    {
        TakeOff m = Build();
        BusinessData saved = new("C-1", "Wall item", "m3", 12.5, 0.1, "Acme", "ok", "note");
        // Saved business data is matched to rows by the element's UniqueId, so only the wall picks
        // it up.
        List<QuantRow> rows = DataService.Rows(m.Doc, [m.Wall, m.Beam, m.Door], [], new Dictionary<string, BusinessData> { [m.Wall.UniqueId] = saved });
        QuantRow wall = rows[0];
        Assert.Equal((1.0, StringTable.CachedString485()), (Math.Round(wall.Quantity, 4), wall.QuantityUnit));
        // Family and Type come from the wall's element type, and Level is the name of the level
        // the element sits on.
        Assert.Equal(("Walls", "Basic Wall", "W200", "Level 1", "W-1", m.Doc.Title), (wall.Category, wall.Family, wall.Type, wall.Level, wall.Mark, wall.Document));
        Assert.Equal(saved, new BusinessData(wall.CostCode, wall.ItemName, wall.Unit, wall.UnitPrice, wall.WastePercent, wall.Supplier, wall.Status, wall.Notes));
        // Total is quantity × (1 + waste) × unit price: 1.0 × 1.1 × 12.5 = 13.75, checked to three
        // decimals.
        Assert.Equal(1.0 * 1.1 * 12.5, wall.Total, 3);
        Assert.Equal((3.048, StringTable.CachedString489()), (Math.Round(rows[1].Quantity, 4), rows[1].QuantityUnit));
        // The door has nothing to measure: it counts as one, and without a type its item is its name.
        Assert.Equal((1.0, StringTable.CachedString492(), StringTable.Text3(), "OST_Doors"), (rows[2].Quantity, rows[2].QuantityUnit, rows[2].Family, rows[2].ItemName));

        // A model in feet keeps Revit's internal values.
        TakeOff feet = Build(UnitTypeId.FeetFractionalInches);
        // No rounding is needed here, because the feet model reports the stored values unchanged.
        List<QuantRow> imperial = DataService.Rows(feet.Doc, [feet.Wall, feet.Beam], []);
        Assert.Equal((35.3147, StringTable.CachedString486()), (imperial[0].Quantity, imperial[0].QuantityUnit));
        Assert.Equal((10.0, StringTable.CachedString490()), (imperial[1].Quantity, imperial[1].QuantityUnit));
    }

    [Fact]
    public void ProfilesAreSavedLoadedAndReplacedByName()
    {
        ProfileStore.Save(new QuantProfile("Walls", [1], ["a"]));
        ProfileStore.Save(new QuantProfile("Doors", [2], ["b"]));
        // Names match without regard to case: "walls" replaces "Walls", and the replacement comes
        // last, so the order is Doors then walls.
        ProfileStore.Save(new QuantProfile("walls", [3], ["c"]));
        List<QuantProfile> all = ProfileStore.Load();
        Assert.Equal(["Doors", "walls"], all.Select(p => p.Name));
        // Category ids come back as longs, hence 3L.
        Assert.Equal([3L], all[1].CategoryIds);
        Assert.Equal(["c"], all[1].ParameterKeys);
    }

    [Fact]
    public void ReportHoldsTheFixedFieldsAndChosenColumnsAndKeepsABackup()
    {
        TakeOff m = Build();
        List<ParameterChoice> choices = DataService.Parameters([m.Wall]);
        ParameterChoice fire = choices.Single(c => c.Name.StartsWith("Fire rating"));
        // Only Fire rating is selected, so it is the only parameter column after the fixed
        // headers.
        fire.Selected = true;
        List<QuantRow> rows = DataService.Rows(m.Doc, [m.Wall, m.Door], choices);
        string folder = TempFolder(), path = Path.Combine(folder, "report.json");

        // Writes the JSON report: a title, version 1, the header list, and one Key/Value pair per
        // row.
        Options.ReportExporter.ExportReport(path, "Tower", rows, choices);
        using (JsonDocument json = JsonDocument.Parse(File.ReadAllText(path)))
        {
            JsonElement root = json.RootElement;
            Assert.Equal(("Tower", 1), (root.GetProperty("Title").GetString(), root.GetProperty("Version").GetInt32()));
            Assert.Equal([StringTable.CachedString661(), StringTable.CachedString662(), "Category", "Family", "Type", "Level", StringTable.CachedString663(), "Quantity", "QuantityUnit", fire.Name],
                root.GetProperty("Headers").EnumerateArray().Select(h => h.GetString()));
            JsonElement first = root.GetProperty("Rows")[0];
            // Each row's Key is the element's UniqueId, and its Value maps each header to that
            // row's cell.
            Assert.Equal(m.Wall.UniqueId, first.GetProperty("Key").GetString());
            Assert.Equal(("EI60", m.Wall.Id.Value), (first.GetProperty("Value").GetProperty(fire.Name).GetString(), first.GetProperty("Value").GetProperty(StringTable.CachedString661()).GetInt64()));
            // The door has no Fire rating, so its cell holds the empty-value text.
            Assert.Equal(StringTable.Text3(), root.GetProperty("Rows")[1].GetProperty("Value").GetProperty(fire.Name).GetString());
        }

        // A second export to the same path must keep the first report as a backup beside it.
        Options.ReportExporter.ExportReport(path, "Tower 2", rows, choices);
        Assert.Contains("Tower 2", File.ReadAllText(path));
        // The backup is the only file in the folder besides the report, and its name is the report
        // path plus a suffix.
        string backup = Assert.Single(Directory.GetFiles(folder), f => f != path);
        Assert.StartsWith(path + StringTable.CachedString666(), backup);
        Assert.Contains("\"Tower\"", File.ReadAllText(backup));
    }

    [Fact]
    public void WorkbookGivesBackTheBusinessDataPerElement()
    {
        TakeOff m = Build();
        List<ParameterChoice> choices = DataService.Parameters([m.Wall]);
        foreach (ParameterChoice c in choices) c.Selected = true;
        List<QuantRow> rows = DataService.Rows(m.Doc, [m.Wall, m.Beam, m.Door], choices);
        // Leading and trailing spaces, an ampersand and angle brackets in the item name must
        // survive writing to XML and reading back.
        rows[0].CostCode = "C-1"; rows[0].ItemName = " Wall & <item> "; rows[0].UnitPrice = 12.5; rows[0].WastePercent = 0.1; rows[0].Supplier = "Acme"; rows[0].Status = "ok"; rows[0].Notes = "n";
        // A very small price must read back exactly, not rounded away.
        rows[2].UnitPrice = 1e-7;
        string path = Path.Combine(TempFolder(), "takeoff.xlsx");
        // Reading a workbook that does not exist yet gives an empty dictionary.
        Assert.Empty(XlsxExporter.ReadBusiness(path));

        XlsxExporter.Write(path, rows, choices, "EUR");
        IReadOnlyDictionary<string, BusinessData> read = XlsxExporter.ReadBusiness(path);
        // All three rows come back, including the beam and door with their default business
        // fields.
        Assert.Equal(rows.ToDictionary(r => r.UniqueId, r => new BusinessData(r.CostCode, r.ItemName, r.Unit, r.UnitPrice, r.WastePercent, r.Supplier, r.Status, r.Notes)), read);
        using ZipArchive zip = ZipFile.OpenRead(path);
        XNamespace main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        XElement sheet = XDocument.Load(zip.GetEntry("xl/worksheets/sheet1.xml")!.Open()).Root!;
        // One header row and a row per element, with a column per chosen parameter.
        Assert.Equal(4, sheet.Descendants(main + "row").Count());
        Assert.Equal(19 + choices.Count, sheet.Descendants(main + "row").First().Elements(main + "c").Count());
        // The currency is written in quotes into the styles part.
        Assert.Contains("&quot;EUR&quot;", new StreamReader(zip.GetEntry("xl/styles.xml")!.Open()).ReadToEnd());
    }

    [Fact]
    public void WorkbookSavedAgainByASpreadsheetProgramStillReads()
    {
        // Columns moved, texts split into formatted runs with a phonetic hint, an inline text,
        // numbers in exponent form, empty cells, and the sheet at an absolute part name.
        string path = Path.Combine(TempFolder(), "resaved.xlsx");
        using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
        {
            void Part(string name, string xml) { using StreamWriter w = new(zip.CreateEntry(name).Open()); w.Write(xml); }
            const string ns = "xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"";
            // The sheet's relationship id is rId7, so the reader must look the sheet up through
            // the workbook relationships.
            Part("xl/workbook.xml", $"<workbook {ns} xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"A\" sheetId=\"1\" r:id=\"rId7\"/></sheets></workbook>");
            Part("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId7\" Type=\"x\" Target=\"/xl/worksheets/data.xml\"/></Relationships>");
            // Shared string 1 is split over two runs that join to "UniqueId", and its phonetic
            // hint "x" must be ignored; 0 is UnitPrice, 2 CostCode, 3 u-1, 4 Notes.
            Part("xl/sharedStrings.xml", $"<sst {ns}><si><t>UnitPrice</t></si><si><r><t>Unique</t></r><r><t>Id</t></r><rPh><t>x</t></rPh></si><si><t>CostCode</t></si><si><t>u-1</t></si><si><t>Notes</t></si></sst>");
            // The header row places columns by reference (B, C, AA), and a cell without a
            // reference takes the next column, AB, for Notes; row 2 mixes an inline string, 1.25E1
            // and an empty Notes cell, and row 3 has no UniqueId.
            Part("xl/worksheets/data.xml", $"<worksheet {ns}><sheetData>" +
                "<row r=\"1\"><c r=\"B1\" t=\"s\"><v>2</v></c><c r=\"C1\" t=\"s\"><v>1</v></c><c r=\"AA1\" t=\"s\"><v>0</v></c><c t=\"s\"><v>4</v></c></row>" +
                "<row r=\"2\"><c r=\"B2\" t=\"inlineStr\"><is><t>C-9</t></is></c><c r=\"C2\" t=\"s\"><v>3</v></c><c r=\"AA2\"><v>1.25E1</v></c><c t=\"s\"/></row>" +
                "<row r=\"3\"><c r=\"B3\" t=\"s\"><v>2</v></c></row></sheetData></worksheet>");
        }
        IReadOnlyDictionary<string, BusinessData> read = XlsxExporter.ReadBusiness(path);
        // Columns that are missing or empty read as "" or 0, and 1.25E1 reads as 12.5.
        Assert.Equal(new BusinessData("C-9", "", "", 12.5, 0, "", "", ""), Assert.Single(read, r => r.Key == "u-1").Value);
        // Row 3 has a cost code but no UniqueId, so it yields no entry.
        Assert.Single(read);
    }

    [Fact]
    public void StartCommandIsRegisteredAndBehindThisProductsLicence()
    {
        // The add-in manifest is read from the test output folder.
        XElement addIn = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Quantify.addin")).Root!.Element("AddIn")!;
        Assert.Equal(typeof(QuantifyCommand).Assembly.GetName().Name + ".dll", (string?)addIn.Element("Assembly"));
        // The manifest's class name must resolve inside the command's own assembly.
        Assert.Equal(typeof(QuantifyCommand), typeof(QuantifyCommand).Assembly.GetType((string)addIn.Element("FullClassName")!));
        Assert.True(typeof(IExternalCommand).IsAssignableFrom(typeof(QuantifyCommand)));
        // The product code is the fourth one the purchase link knows.
        Assert.Equal(LicenseValidator.BuildPurchaseLink(StringPool.GetString58(), "x"), LicenseValidator.BuildPurchaseLink(StringTable.Text61(), "x"));
    }
}
