// Part 001 (Level Builder): building levels and plan views, deleting them, restoring names, and the
// stored setups and prefixes, through the part's own classes on the Revit stand-in.
using System.Reflection;
using App.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using JALVIVIK.LevelBuilder;
using LevelSync;
using Xunit;

namespace JALVIVIK.Tests;

public class LevelBuilderTests
{
    private sealed record Model(Document Doc, Level L1, Level L2, ViewFamilyType Floor, ViewFamilyType Ceiling, View Template)
    {
        /// <summary>
        /// Built anew on each read; only three keys get a setup, so a discipline without one, such
        /// as the Structure row ticked below, builds no view.
        /// </summary>
        public Dictionary<string, DisciplineSetup> Setups => new()
        {
            [StringTable.GetString203()] = new() { Key = StringTable.GetString203(), ViewTypeId = Floor.Id, TemplateId = Template.Id, SubDiscipline = "Sub" },
            [StringTable.GetString480()] = new() { Key = StringTable.GetString480(), ViewTypeId = Ceiling.Id },
            [StringTable.GetString216()] = new() { Key = StringTable.GetString216(), ViewTypeId = Floor.Id },
        };
    }

    private static Model NewModel()
    {
        var doc = TestSetup.NewModel();
        return TestSetup.Change(doc, () =>
        {
            var l1 = Level.Create(doc, 0);
            l1.Name = "L1";
            // Elevations are kept in internal units, so 3 m goes in converted and the row read
            // back must be rounded before it equals 3.0.
            var l2 = Level.Create(doc, UnitUtils.ConvertToInternalUnits(3, UnitTypeId.Meters));
            l2.Name = "L2";
            var floor = doc.Add(new ViewFamilyType { Name = "Floor Plan", ViewFamily = ViewFamily.FloorPlan });
            var ceiling = doc.Add(new ViewFamilyType { Name = "Ceiling Plan", ViewFamily = ViewFamily.CeilingPlan });
            // A template plan of the floor type; Plans leaves it out because IsTemplate is set.
            var template = doc.Add(new ViewPlan { IsTemplate = true });
            template.Name = "Tpl";
            template.SetTypeId(floor.Id);
            return new Model(doc, l1, l2, floor, ceiling, template);
        });
    }

    /// <summary>What BuildCommand does once the rows are confirmed: save the level map and build, in one transaction.</summary>
    private static BuildReport Build(Model m, List<LevelDefinition> rows)
    {
        // Rcp rows, keyed by GetString480, get no override here, so their expected titles carry
        // GetString480 itself as prefix.
        SetupStore.SetOverrides(new Dictionary<string, string> { [StringTable.GetString203()] = "A", [StringTable.GetString216()] = "P" });
        return TestSetup.Change(m.Doc, () =>
        {
            LevelStorage.SaveLevelMap(m.Doc, rows);
            return LevelViewBuilder.BuildLevelsAndViews(m.Doc, rows, m.Setups);
        });
    }

    private static List<ViewPlan> Plans(Document doc) => new FilteredElementCollector(doc).OfClass(typeof(ViewPlan)).Cast<ViewPlan>().Where(v => !v.IsTemplate).ToList();

    private static string Title(string prefix, string level) => prefix + StringTable.GetString627() + level;

    [Fact]
    public void BuildCreatesLevelsAndNamedViewsOnceAndReadsThemBack()
    {
        var m = NewModel();
        // Existing levels come back as rows marked IsExisting with no discipline ticked.
        var rows = LevelViewBuilder.ReadLevelDefinitions(m.Doc);
        Assert.Equal(new[] { ("L1", 0.0), ("L2", 3.0) }, rows.Select(r => (r.Name, Math.Round(r.ElevationMeters, 9))));
        Assert.All(rows, r => Assert.True(r.IsExisting && !r.Architecture && !r.Rcp));
        rows[0].Architecture = rows[0].Rcp = rows[0].Power = true;
        rows[1].Name = "Roof";
        rows[1].ElevationMeters = 3.5;
        rows.Add(new LevelDefinition { Name = "L3", ElevationMeters = 6, Architecture = true, Structure = true });
        Assert.Null(LevelViewBuilder.FindLevelError(m.Doc, rows));

        // L3 created and L2 renamed and moved; four views; Structure has no setup, so it is skipped.
        Assert.Equal(new BuildReport(2, 4, 1, 0), Build(m, rows));
        Assert.Equal(new[] { "L1", "L3", "Roof" }, new FilteredElementCollector(m.Doc).OfClass(typeof(Level)).Select(l => l.Name).OrderBy(n => n));
        Assert.Equal(UnitUtils.ConvertToInternalUnits(3.5, UnitTypeId.Meters), m.L2.Elevation, 9);
        var plans = Plans(m.Doc);
        Assert.Equal(new[] { Title("A", "L1"), Title("A", "L3"), Title("P", "L1"), Title(StringTable.GetString480(), "L1") }, plans.Select(v => v.Name).OrderBy(n => n));
        var arch = plans.Single(v => v.Name == Title("A", "L1"));
        Assert.Equal((m.Template.Id, m.L1.Id), (arch.ViewTemplateId, arch.GenLevel!.Id));
        Assert.Equal(ViewType.CeilingPlan, plans.Single(v => v.Name == Title(StringTable.GetString480(), "L1")).ViewType);

        // Read back, the rows are ticked for the views that exist (the Power plan by its stored key, not
        // as the first Electrical key), and the same rows build nothing new.
        var again = LevelViewBuilder.ReadLevelDefinitions(m.Doc);
        // Rows come back in elevation order: L1 at 0, Roof at 3.5, L3 at 6. L1 shows its three
        // views and Roof none. L3 shows only Architecture, because the skipped Structure view was
        // never made.
        Assert.Equal(new[] { (true, true, true, false), (false, false, false, false), (true, false, false, false) }, again.Select(r => (r.Architecture, r.Rcp, r.Power, r.Electrical)));
        // A second build of the same rows creates nothing and counts the four existing views as
        // skipped.
        Assert.Equal(new BuildReport(0, 0, 4, 0), Build(m, again));
        Assert.Equal(4, Plans(m.Doc).Count);

        // A view that already holds the title makes the next one numbered, counted as a conflict.
        TestSetup.Change(m.Doc, () => { ViewPlan.Create(m.Doc, m.Floor.Id, m.L1.Id).Name = Title("A", "L4"); });
        // The extra view sits on L1 but holds the title L4's Architecture plan would get. Building
        // L4 then gives one level, one view, four skipped and one conflict.
        var rows4 = LevelViewBuilder.ReadLevelDefinitions(m.Doc);
        rows4.Add(new LevelDefinition { Name = "L4", ElevationMeters = 9, Architecture = true });
        Assert.Equal(new BuildReport(1, 1, 4, 1), Build(m, rows4));
        Assert.Single(Plans(m.Doc), v => v.GenLevel!.Name == "L4" && v.Name.StartsWith(Title("A", "L4")) && v.Name != Title("A", "L4"));
    }

    [Fact]
    public void FindLevelErrorRefusesBlankRepeatedAndTakenNames()
    {
        var m = NewModel();
        // Each case starts from the two existing rows and appends the rows given.
        List<LevelDefinition> With(params LevelDefinition[] extra) => LevelViewBuilder.ReadLevelDefinitions(m.Doc).Concat(extra).ToList();

        Assert.Equal(StringTable.GetString591(), LevelViewBuilder.FindLevelError(m.Doc, With(new LevelDefinition { Name = " " })));
        Assert.Equal(StringTable.GetString592() + "L9", LevelViewBuilder.FindLevelError(m.Doc, With(new() { Name = "L9" }, new() { Name = "L9" })));
        // Skip(1) drops L1's own row, so the new row named L1 clashes with a level that no row
        // covers.
        Assert.Equal(StringTable.GetString593() + "L1", LevelViewBuilder.FindLevelError(m.Doc, With(new LevelDefinition { Name = "L1" }).Skip(1).ToList()));
        // Rows left out of the build are not checked.
        Assert.Null(LevelViewBuilder.FindLevelError(m.Doc, With(new() { Name = "L9" }, new() { Name = "L9", Include = false }, new() { Name = "", Include = false })));
        var swapped = With();
        (swapped[0].Name, swapped[1].Name) = ("L2", "L1");
        // Swapping the names of the two existing levels is refused as well, reported under L1.
        Assert.Equal(StringTable.GetString593() + "L1", LevelViewBuilder.FindLevelError(m.Doc, swapped));
    }

    private static Result Apply(string method, Document doc, object plans)
    {
        // The document, the plan or plans, and an empty string for the third parameter; the
        // private static method is found by name and its Result unboxed.
        var args = new object[] { doc, plans, "" };
        return (Result)typeof(BuildCommand).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, args)!;
    }

    [Fact]
    public void DeletionPathsDeletePlannedViewsAndLevelsAndSkipWhatIsGone()
    {
        var m = NewModel();
        var (a, b, c) = TestSetup.Change(m.Doc, () => (ViewPlan.Create(m.Doc, m.Floor.Id, m.L1.Id), ViewPlan.Create(m.Doc, m.Floor.Id, m.L1.Id), ViewPlan.Create(m.Doc, m.Floor.Id, m.L2.Id)));
        // An id with no element, to show that missing views are passed over.
        var gone = new ElementId(9999);

        // With the flag false only listed views go. Listing a twice and the missing id cause no
        // failure, and L1 stays.
        Assert.Equal(Result.Succeeded, Apply("ApplyDeletion", m.Doc, new DeletionPlan(m.L1.Id, new[] { a.Id, a.Id, gone }, false, "L1", 0)));
        Assert.Equal(new[] { b.Id, c.Id }, Plans(m.Doc).Select(v => v.Id));
        Assert.NotNull(m.Doc.GetElement(m.L1.Id));

        // With the flag true the level is deleted, and b, an unlisted plan on L1, goes with it; a,
        // already gone, is passed over.
        Assert.Equal(Result.Succeeded, Apply("ApplyDeletion", m.Doc, new DeletionPlan(m.L1.Id, new[] { a.Id }, true, "L1", 0)));
        Assert.Null(m.Doc.GetElement(m.L1.Id));
        Assert.Null(m.Doc.GetElement(b.Id));

        // L1 is already deleted, yet ApplyDeletions still succeeds and removes L2 together with
        // view c.
        Assert.Equal(Result.Succeeded, Apply("ApplyDeletions", m.Doc, new List<DeletionPlan> { new(m.L1.Id, Array.Empty<ElementId>(), true, "L1", 0), new(m.L2.Id, Array.Empty<ElementId>(), true, "L2", 0) }));
        Assert.Empty(new FilteredElementCollector(m.Doc).OfClass(typeof(Level)));
        Assert.Empty(Plans(m.Doc));
    }

    private static (Result Result, string Output) Restore(Document doc, string answer)
    {
        // The dialog reads its answer from standard input, so the answer is given first. Standard
        // output is swapped for a writer and put back in finally, so later tests print normally.
        TestSetup.Answer(answer);
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            var data = new ExternalCommandData(new UIApplication(doc.Application) { ActiveUIDocument = new UIDocument(doc) });
            var message = "";
            return (new RestoreNamesCommand().Execute(data, ref message, new ElementSet()), output.ToString());
        }
        finally { Console.SetOut(console); }
    }

    [Fact]
    public void RestoreNamesPutsBackStoredNamesThroughTheHostOnlyWhenConfirmed()
    {
        var m = NewModel();
        // With nothing stored, the command ends as Cancelled even on Yes and prints GetString524.
        var (result, output) = Restore(m.Doc, "Yes");
        Assert.Equal(Result.Cancelled, result);
        Assert.Contains(StringTable.GetString524(), output);

        var rows = LevelViewBuilder.ReadLevelDefinitions(m.Doc);
        rows[0].Architecture = true;
        // The first build stores the names and the Architecture view; renaming L1 to Ground in the
        // second build retitles that one plan.
        Build(m, rows);
        rows = LevelViewBuilder.ReadLevelDefinitions(m.Doc);
        rows[0].Name = "Ground";
        Build(m, rows);
        Assert.Equal(Title("A", "Ground"), Plans(m.Doc).Single().Name);

        Assert.Equal(Result.Cancelled, Restore(m.Doc, "No").Result);
        Assert.Equal("Ground", m.L1.Name);

        var path = Path.Combine(Path.GetTempPath(), "levelbuilder-" + Guid.NewGuid().ToString("N") + ".json");
        // The host opens its own document from this file and saves back to it, so m.Doc keeps
        // Ground and its stored entries for the checks below.
        m.Doc.SaveAs(path);
        TestSetup.Answer("Yes");
        var output2 = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output2);
        try
        {
            // Run loads the add-in named in LevelBuilder.addin beside the test assembly and
            // executes RestoreNamesCommand on the saved file.
            Assert.Equal(Result.Succeeded, RevitHost.Program.Run(Path.Combine(AppContext.BaseDirectory, "LevelBuilder.addin"), typeof(RestoreNamesCommand).FullName!, path));
        }
        finally { Console.SetOut(console); }
        // Both levels and the one view were stored before the second build, and none failed.
        Assert.Contains($"{StringTable.GetString530()}2{StringTable.GetString531()}1{StringTable.GetString532()}0", output2.ToString());
        // Reading the file back shows both level names and the view title restored, with no stored
        // entries left.
        var saved = new Autodesk.Revit.ApplicationServices.Application().OpenDocumentFile(path);
        Assert.Equal(new[] { "L1", "L2" }, new FilteredElementCollector(saved).OfClass(typeof(Level)).Select(l => l.Name).OrderBy(n => n));
        Assert.Equal(Title("A", "L1"), Plans(saved).Single().Name);
        Assert.Equal((0, 0), LevelStorage.CountStoredEntries(saved));
        File.Delete(path);

        // A stored name now held by a level outside the map fails, and its entry stays for a later run.
        TestSetup.Change(m.Doc, () => { LevelStorage.SaveLevelMap(m.Doc, LevelViewBuilder.ReadLevelDefinitions(m.Doc).Take(1)); m.L1.Name = "Old"; Level.Create(m.Doc, 30).Name = "Ground"; });
        // The map now stores Ground for L1. L1 is renamed Old, and a new level outside the map
        // takes Ground, so the restore cannot use that name.
        Assert.Equal((0, 1, 1), TestSetup.Change(m.Doc, () => LevelStorage.RestoreLevelNames(m.Doc)));
        Assert.Equal((1, 0), LevelStorage.CountStoredEntries(m.Doc));
        // Once the other level gives up Ground, the kept entry is restored on the next run.
        TestSetup.Change(m.Doc, () => { new FilteredElementCollector(m.Doc).OfClass(typeof(Level)).Single(l => l.Name == "Ground").Name = "Other"; });
        Assert.Equal((1, 0, 0), TestSetup.Change(m.Doc, () => LevelStorage.RestoreLevelNames(m.Doc)));
        Assert.Equal("Ground", m.L1.Name);
    }

    [Fact]
    public void SetupsAndPrefixesAreSavedAsTheWindowAndTheImporterReadThem()
    {
        var m = NewModel();
        Assert.Empty(SetupStore.LoadSavedSetups(TestSetup.NewModel()));
        // The title takes the suffix until the stored settings, whose flag is off, drop it.
        string Composed(string suffix) => SetupStore.ComposeViewTitle(m.Doc, null, "L1", StringTable.GetString477(), suffix);
        // Before any settings are stored, the default prefix is used and the suffix is kept.
        Assert.Equal(SetupStore.DefaultPrefix(StringTable.GetString477()) + StringTable.GetString627() + "L1 (e)", Composed(" (e)"));
        TestSetup.Change(m.Doc, () =>
        {
            SetupStore.SaveDisciplineSetups(m.Doc, m.Setups);
            SetupStore.SaveSettings(m.Doc, new Dictionary<string, string> { [StringTable.GetString477()] = "E" });
        });
        var setups = SetupStore.LoadSavedSetups(m.Doc);
        // A saved setup comes back by name as view type, template and sub-discipline, with empty
        // strings for parts not set.
        Assert.Equal(new SavedSetup("Floor Plan", "Tpl", "Sub"), setups[StringTable.GetString203()]);
        Assert.Equal(new SavedSetup("Ceiling Plan", "", ""), setups[StringTable.GetString480()]);
        // GetString206 was never saved, yet LoadSavedSetups still returns it with three empty
        // strings.
        Assert.Equal(new SavedSetup("", "", ""), setups[StringTable.GetString206()]);

        var prefixes = SetupStore.LoadSettings(m.Doc);
        Assert.Equal("E", prefixes[StringTable.GetString477()]);
        Assert.Equal("E" + StringTable.GetString627() + "L1", Composed(" (e)"));
        // A key without a saved prefix falls back to DefaultPrefix.
        Assert.Equal(SetupStore.DefaultPrefix(StringTable.GetString206()), prefixes[StringTable.GetString206()]);
        // 002's importer reads the same prefixes by its own discipline keys and schema id.
        var schema = Schema.Lookup(new Guid(Localization.StringPool.GetString548()))!;
        // Reads the entity straight from ProjectInformation, without going through SetupStore.
        Assert.Equal("E", m.Doc.ProjectInformation.GetEntity(schema).Get<string>(schema.GetField(Localization.StringPool.GetString485())!));
    }
}
