// Part 002: the linked level import and reset, the language and unit settings, and the licence
// module's refusals, through the part's own classes against the Revit stand-in.
using System.Reflection;
using System.Runtime.Loader;
using System.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using JALVIVIK.LinkedLevelImporter;
using LicenseCheck;
using Localization;
using Xunit;

namespace JALVIVIK.Tests;

/// <summary>
/// Drives the linked level import from end to end. Linked builds a host and a linked model. Rows
/// turns each linked level into an ImportRow with one action. ImportService.Apply acts on those
/// rows and returns three counts. SavedImport writes an imported host to a JSON file, and the reset
/// tests reopen it either through RevitHost.Program with the add-in manifest or by calling
/// ResetCommand directly. The language and unit tests share the choices saved by LanguageSettings,
/// so each one restores None and Off in a finally block, and the licence tests check
/// LicenseValidator's refusals, machine id, messages and links.
/// </summary>
public class LinkedLevelImporterTests
{
    /// <summary>
    /// These are the three actions a row can carry. In the runs below, Create adds a host level for
    /// an unmatched linked level, Skip leaves the row out, and UseMatch works on the host level of
    /// the same name.
    /// </summary>
    private static readonly string Create = StringPool.GetString346(), Skip = StringPool.GetString352(), UseMatch = StringPool.GetString349();

    /// <summary>A host with one level and a floor plan type, linked to a model with three levels, 1 ft higher.</summary>
    private static (Document Host, LinkChoice Link, Level HostLevel) Linked()
    {
        // The linked model gets L0, L1 and L2 at 0, 10 and 20 feet. The host has only L0, at 1
        // foot, so L0 is the one name that matches at the start.
        var linked = TestSetup.NewModel();
        TestSetup.Change(linked, () =>
        {
            foreach (var (name, elevation) in new[] { ("L0", 0.0), ("L1", 10.0), ("L2", 20.0) })
                Level.Create(linked, elevation).Name = name;
        });
        var host = TestSetup.NewModel();
        var hostLevel = TestSetup.Change(host, () =>
        {
            // Without a floor plan view type in the host, the discipline views are skipped, as the
            // structural test below shows for structural plans.
            host.Add(new ViewFamilyType { Name = StringPool.GetString512(), ViewFamily = ViewFamily.FloorPlan });
            var level = Level.Create(host, 1.0);
            level.Name = "L0";
            return level;
        });
        // The link is placed 1 foot up, so linked elevations 0, 10 and 20 land at host elevations
        // 1, 11 and 21.
        var instance = RevitLinkInstance.Create(host, linked, new XYZ(0, 0, 1));
        return (host, new LinkChoice { Instance = instance, LinkDocument = linked, Caption = "link" }, hostLevel);
    }

    private static List<ImportRow> Rows(Document host, LinkChoice link, params string[] actions)
    {
        // Rows are ordered by elevation, so actions[0] belongs to L0, actions[1] to L1 and
        // actions[2] to L2. Passing fewer actions than there are levels throws
        // IndexOutOfRangeException.
        var levels = new FilteredElementCollector(link.LinkDocument).OfClass(typeof(Level)).Cast<Level>().OrderBy(l => l.Elevation).ToList();
        // HostElevation passes the linked elevation through the link's total transform, so L1 at
        // 10 becomes 11. Match is the first host level with the same name, or null. It is looked
        // up again on each call, so a level created by an earlier Apply is matched on the next
        // run.
        return levels.Select((l, i) => new ImportRow
        {
            Source = l, HostDocument = host, Action = actions[i],
            HostElevation = link.Instance.GetTotalTransform().OfPoint(new XYZ(0, 0, l.Elevation)).Z,
            Match = new FilteredElementCollector(host).OfClass(typeof(Level)).Cast<Level>().FirstOrDefault(h => h.Name == l.Name),
        }).ToList();
    }

    /// <summary>
    /// The one discipline used by the architecture runs; it asks for floor plans.
    /// </summary>
    private static readonly List<(string, ViewFamily)> Architecture = new() { (StringPool.GetString203(), ViewFamily.FloorPlan) };

    [Fact]
    public void ImportCreatesMissingLevelsAndViewsOnceAndSkipsMarkedRows()
    {
        var (host, link, hostLevel) = Linked();

        // L0 uses its match, L1 is created and L2 is skipped.
        var first = ImportService.Apply(host, link, Rows(host, link, UseMatch, Create, Skip), Architecture);

        // One level is created, two plan views are made (on host L0 and on the new L1), and there
        // is one skip, the L2 row.
        Assert.Equal((1, 2, 1), first);
        var created = new FilteredElementCollector(host).OfClass(typeof(Level)).Cast<Level>().Single(l => l.Name == "L1");
        // The new level sits at the transformed elevation 11, not at the linked 10.
        Assert.Equal(11.0, created.Elevation);
        var views = new FilteredElementCollector(host).OfClass(typeof(ViewPlan)).Cast<ViewPlan>().ToList();
        // Each plan's GenLevel is one of the two levels, and no view is made for the skipped L2.
        Assert.Equal(new[] { hostLevel.Id, created.Id }, views.Select(v => v.GenLevel!.Id).OrderBy(id => id.Value));
        Assert.All(views, v => Assert.Equal(ViewDiscipline.Architectural, v.Discipline));
        Assert.True(ImportService.HasView(host, created, StringPool.GetString203()));

        // A second run, with rows that now match by name, adds nothing: each discipline view is skipped.
        var second = ImportService.Apply(host, link, Rows(host, link, UseMatch, UseMatch, Skip), Architecture);
        // The three skips are the L2 row plus the existing plan on each of L0 and L1.
        Assert.Equal((0, 0, 3), second);

        // A Power plan on a level does not stand in for the Electrical plan: each gets its own view.
        TestSetup.Change(host, () =>
        {
            foreach (var name in new[] { StringPool.GetString515(), StringPool.GetString516() })
                host.Add(new ViewFamilyType { Name = name, ViewFamily = ViewFamily.FloorPlan });
        });
        // With the two new floor plan types added, each discipline run makes two views, one per
        // level, and counts the L2 row as its single skip.
        Assert.Equal((0, 2, 1), ImportService.Apply(host, link, Rows(host, link, UseMatch, UseMatch, Skip), new() { (StringPool.GetString216(), ViewFamily.FloorPlan) }));
        Assert.Equal((0, 2, 1), ImportService.Apply(host, link, Rows(host, link, UseMatch, UseMatch, Skip), new() { (StringPool.GetString485(), ViewFamily.FloorPlan) }));
        // Both disciplines now have their own plan on L1, checked by name through HasView.
        Assert.True(ImportService.HasView(host, created, StringPool.GetString216()) && ImportService.HasView(host, created, StringPool.GetString485()));
    }

    [Fact]
    public void ImportSkipsDisciplinesWithoutViewTypeAndRowsWithoutTarget()
    {
        var (host, link, _) = Linked();
        // This asks for structural plans, for which the host has no view family type.
        var structure = new List<(string, ViewFamily)> { (StringPool.GetString206(), ViewFamily.StructuralPlan) };

        // L1 and L2 have no host match and are not created, and no structural plan type exists.
        Assert.Equal((0, 0, 3), ImportService.Apply(host, link, Rows(host, link, UseMatch, UseMatch, UseMatch), structure));
        // L0 was matched but got no view because the type is missing.
        Assert.Empty(new FilteredElementCollector(host).OfClass(typeof(ViewPlan)));
    }

    /// <summary>
    /// Imports L1 and L2 as new levels and makes plans on all three levels. It then saves the host
    /// to a unique temporary JSON file.
    /// </summary>
    private static string SavedImport()
    {
        var (host, link, _) = Linked();
        ImportService.Apply(host, link, Rows(host, link, UseMatch, Create, Create), Architecture);
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        host.SaveAs(path);
        return path;
    }

    [Fact]
    public void ResetThroughTheHostDeletesWhatTheImportMadeWhenConfirmed()
    {
        var path = SavedImport();
        var app = new Autodesk.Revit.ApplicationServices.Application();
        // Before any reset, the preview reports three plan views and two created levels; the
        // matched L0 is not counted as a level.
        Assert.Equal((3, 2), ImportService.PreviewReset(app.OpenDocumentFile(path)));
        var output = new StringWriter();
        // Console output is captured so the summary line can be checked, and the Yes answer is set
        // before the run so that the reset goes ahead as confirmed.
        Console.SetOut(output);
        TestSetup.Answer("Yes");

        // Runs the command through the manifest against the saved file, so the result is read back
        // from disk below.
        var result = RevitHost.Program.Run(Manifest(), typeof(ResetCommand).FullName!, path);

        Assert.Equal(Result.Succeeded, result);
        // The summary carries 3 views, 2 levels and 0 kept levels.
        Assert.Contains(StringPool.GetString467() + 3 + StringPool.GetString468() + 2 + StringPool.GetString469() + 0, output.ToString());
        var after = app.OpenDocumentFile(path);
        // The plan on the matched L0 is removed as well, which leaves only the host's own level.
        Assert.Equal(new[] { "L0" }, new FilteredElementCollector(after).OfClass(typeof(Level)).Select(l => l.Name));
        Assert.Empty(new FilteredElementCollector(after).OfClass(typeof(ViewPlan)));
        // Nothing that the import made is left.
        Assert.Equal((0, 0), ImportService.PreviewReset(after));
    }

    [Fact]
    public void ResetAnsweredNoOrWithNothingImportedChangesNothing()
    {
        var path = SavedImport();
        var doc = new Autodesk.Revit.ApplicationServices.Application().OpenDocumentFile(path);
        // Builds command data around the reopened document, so that ResetCommand.Execute can be
        // called without the host program.
        var data = new ExternalCommandData(new UIApplication(doc.Application) { ActiveUIDocument = new UIDocument(doc) });
        var message = "";
        TestSetup.Answer("No");
        // Answering No cancels, and the preview counts stay at 3 and 2.
        Assert.Equal(Result.Cancelled, new ResetCommand().Execute(data, ref message, new ElementSet()));
        Assert.Equal((3, 2), ImportService.PreviewReset(doc));

        var output = new StringWriter();
        Console.SetOut(output);
        // A fresh model holds nothing from an import; the command returns Cancelled again and
        // writes the message checked below.
        var empty = TestSetup.NewModel();
        data = new ExternalCommandData(new UIApplication(empty.Application) { ActiveUIDocument = new UIDocument(empty) });
        Assert.Equal(Result.Cancelled, new ResetCommand().Execute(data, ref message, new ElementSet()));
        Assert.Contains(StringPool.GetString461(), output.ToString());
    }

    [Fact]
    public void ResetKeepsImportedLevelsThatStillCarryAUsersView()
    {
        var (host, link, _) = Linked();
        // Makes L1 and plans on L0 and L1.
        ImportService.Apply(host, link, Rows(host, link, UseMatch, Create, Skip), Architecture);
        var l1 = new FilteredElementCollector(host).OfClass(typeof(Level)).Single(l => l.Name == "L1");
        var type = new FilteredElementCollector(host).OfClass(typeof(ViewFamilyType)).First();
        // A plan named mine is made by hand on the imported L1.
        TestSetup.Change(host, () => ViewPlan.Create(host, type.Id, l1.Id).Name = "mine");

        // Two imported plans are deleted and no level is deleted. One level, L1, is kept because
        // the hand-made plan still uses it.
        Assert.Equal((2, 0, 1), ImportService.Reset(host));
        Assert.NotNull(host.GetElement(l1.Id));
    }

    /// <summary>
    /// The add-in manifest that sits beside the test assembly.
    /// </summary>
    private static string Manifest() => Path.Combine(AppContext.BaseDirectory, "LinkedLevelImporter.addin");

    /// <summary>The choices that a fresh copy of the module, loaded in its own context, reads from the saved file.</summary>
    private static string Loaded()
    {
        // A collectible context loads a second copy of the assembly whose static state starts
        // empty, so its values can only come from the file that SaveChoices wrote. Unload in the
        // finally block lets the context be freed.
        var context = new AssemblyLoadContext(null, isCollectible: true);
        try
        {
            var settings = context.LoadFromAssemblyPath(typeof(LanguageSettings).Assembly.Location).GetType(typeof(LanguageSettings).FullName!)!;
            // The properties are non-public statics, so they are read by reflection, by name, from
            // the loaded copy.
            object? Read(string name) => settings.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null);
            // For example, Low and On give "Low On".
            return Read(nameof(LanguageSettings.LanguageChoice)) + " " + Read(nameof(LanguageSettings.UnitChoice));
        }
        finally
        {
            context.Unload();
        }
    }

    [Fact]
    public void SavedChoicesLoadAgainAndDriveTranslatorAndUnits()
    {
        try
        {
            // These are two saves in a row, and the reload below must see the second, so each save
            // replaces the stored choices.
            LanguageSettings.SaveChoices(InterfaceLanguage.Full, Mode.Auto);
            LanguageSettings.SaveChoices(InterfaceLanguage.Low, Mode.On);
            Assert.Equal("Low On", Loaded());
            Assert.Equal(StringPool.GetString54(), LanguageSettings.CurrentLanguageCode());
            // The variant follows the language: Low gives the first, Full gives the third and
            // Medium gives the second.
            Assert.Equal("a", Translator.SelectVariant("a", "b", "c"));
            // The lookup ignores case, so the upper-cased key still translates.
            Assert.Equal(StringPool.GetString127(), Translator.TranslateCaseInsensitive(StringPool.GetString126().ToUpperInvariant()));
            // With On saved as the unit choice, the choice holds even when no document is given.
            Assert.Equal(Mode.On, UnitFormatter.GetLengthUnit(null));

            LanguageSettings.SaveChoices(InterfaceLanguage.Full, Mode.Auto);
            Assert.Equal("c", Translator.SelectVariant("a", "b", "c"));
            Assert.Equal(StringPool.GetString158(), Translator.TranslateOrdinal(StringPool.GetString157()));
            // With Auto saved and no document to read, this symbol is the result.
            Assert.Equal(StringPool.GetString437(), UnitFormatter.GetUnitSymbol(null));

            LanguageSettings.SaveChoices(InterfaceLanguage.Medium, Mode.Off);
            Assert.Equal("Medium Off", Loaded());
            Assert.Equal(StringPool.GetString37(), LanguageSettings.CurrentLanguageCode());
            Assert.Equal("b", Translator.SelectVariant("a", "b", "c"));
        }
        finally
        {
            // Restores None and Off, so that later tests, which read the same saved file, start
            // from that choice.
            LanguageSettings.SaveChoices(InterfaceLanguage.None, Mode.Off);
        }
    }

    [Fact]
    public void LengthUnitFollowsTheModelUnlessAChoiceIsSaved()
    {
        var doc = TestSetup.NewModel();
        // A new model gives On. Switching its length unit to feet and fractional inches gives
        // Auto, so with Off saved the model decides.
        Assert.Equal(Mode.On, UnitFormatter.GetLengthUnit(doc));
        doc.LengthUnit = UnitTypeId.FeetFractionalInches.TypeId;
        Assert.Equal(Mode.Auto, UnitFormatter.GetLengthUnit(doc));
        try
        {
            // A saved On overrides the model's fractional-inch unit.
            LanguageSettings.SaveChoices(InterfaceLanguage.None, Mode.On);
            Assert.Equal(Mode.On, UnitFormatter.GetLengthUnit(doc));
        }
        finally
        {
            LanguageSettings.SaveChoices(InterfaceLanguage.None, Mode.Off);
        }
    }

    /// <summary>
    /// Each case formats with 4 as the extra argument, parses the text back and compares to three
    /// decimals. The imperial cases include a negative value and a negative value under one foot.
    /// </summary>
    [Theory]
    [InlineData(UnitsMetric, 3.5)]
    [InlineData(UnitsImperial, 3.5)]
    [InlineData(UnitsImperial, -3.5)]
    [InlineData(UnitsImperial, -0.5)]
    public void LengthsRoundTripThroughTheirText(string unit, double feet)
    {
        var doc = TestSetup.NewModel();
        doc.LengthUnit = unit;
        var text = UnitFormatter.FormatLength(feet, doc, 4);
        Assert.True(UnitFormatter.TryParseLength(text, doc, out var parsed));
        Assert.Equal(Math.Round(feet, 3), Math.Round(parsed, 3));
    }

    private const string UnitsMetric = "autodesk.unit.unit:meters-1.0.1", UnitsImperial = "autodesk.unit.unit:feet-1.0.1";

    [Fact]
    public void LengthTextRulesForFeetAndInches()
    {
        var doc = TestSetup.NewModel();
        doc.LengthUnit = UnitsImperial;
        // 2.99999 feet rounds up to a whole 3 feet; the carry goes into the feet and 0 inches is
        // shown.
        Assert.Equal("3'0\"", UnitFormatter.FormatLength(2.99999, doc));
        // The minus sign covers the inches too: -3' 6 reads as -(3 + 6/12) = -3.5, even with a
        // space after the foot mark and no inch mark.
        Assert.True(UnitFormatter.TryParseLength("-3' 6", doc, out var v) && v == -3.5);
        // A value with only an inch mark is expected back as 2.5.
        Assert.True(UnitFormatter.TryParseLength("2.5\"", doc, out v) && v == 2.5);
        // Blank text is refused, and so is a non-number before the foot mark.
        Assert.False(UnitFormatter.TryParseLength("  ", doc, out _));
        Assert.False(UnitFormatter.TryParseLength("x' 2", doc, out _));
        doc.LengthUnit = UnitsMetric;
        // In meters a comma works as the decimal separator: 0,3048 m is 1 foot, within 1e-12.
        Assert.True(UnitFormatter.TryParseLength("0,3048", doc, out v) && Math.Abs(v - 1) < 1e-12);
    }

    [Fact]
    public void ActivationRefusesBadInputWithItsMessage()
    {
        var product = StringPool.GetString57();
        // A token without the expected start is refused with message 34.
        Assert.False(LicenseValidator.ActivateFromToken("XXXX-abc", product, out var message));
        Assert.Equal(StringPool.GetString34(), message);

        // The right start followed by unpadded base64url of "one line", text that decodes but
        // holds no licence fields, gives message 15.
        var token = StringPool.GetString33() + Convert.ToBase64String(Encoding.UTF8.GetBytes("one line")).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        Assert.False(LicenseValidator.ActivateFromToken(token, product, out message));
        Assert.Equal(StringPool.GetString15(), message);

        var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lic");
        // A licence path that does not exist fails, and the message names the file.
        Assert.False(LicenseValidator.ActivateFromFile(missing, product, out message));
        Assert.Contains(Path.GetFileName(missing), message);
    }

    [Fact]
    public void AWellFormedLicenceWithoutAValidSignatureDoesNotActivate()
    {
        var product = StringPool.GetString57();
        string Field(string name, string value) => name + "=" + value;
        // The lines are in name=value form. The product is base64-encoded and the machine field
        // holds this machine's id, so the file is well-formed and only the signature line, 256
        // zero bytes, is left to check.
        var lines = new[]
        {
            StringPool.GetString13(),
            Field(StringPool.GetString16(), Convert.ToBase64String(Encoding.UTF8.GetBytes(product))),
            Field(StringPool.GetString17(), "a"), Field(StringPool.GetString18(), "b"),
            Field(StringPool.GetString19(), LicenseValidator.GetMachineId()), Field(StringPool.GetString20(), "c"),
            Field(StringPool.GetString21(), StringPool.GetString25()),
            StringPool.GetString14() + Convert.ToBase64String(new byte[256]),
        };
        // The file goes into a folder under ApplicationData and is named after the product plus
        // the pool suffix.
        var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringPool.GetString67(), StringPool.GetString68(), StringPool.GetString69());
        Directory.CreateDirectory(folder);
        var path = Path.Combine(folder, product + StringPool.GetString9());
        // Lines are joined with CRLF.
        File.WriteAllText(path, string.Join("\r\n", lines));

        Assert.False(LicenseValidator.ActivateFromFile(path, product, out _));
        // IsActive is private and is called by reflection with the product and a null second
        // argument. After the failed activation it must also report the product as inactive.
        var isActive = typeof(LicenseValidator).GetMethod("IsActive", BindingFlags.NonPublic | BindingFlags.Static)!;
        Assert.False((bool)isActive.Invoke(null, new object?[] { product, null })!);
    }

    [Fact]
    public void MachineIdIsFiveGroupsOfFive()
    {
        // The id is five groups of five characters from the Base32 alphabet (A to Z and 2 to 7),
        // joined by dashes, 29 characters in all, and two calls give the same id.
        var id = LicenseValidator.GetMachineId();
        Assert.Matches("^[A-Z2-7]{5}(-[A-Z2-7]{5}){4}$", id);
        Assert.Equal(id, LicenseValidator.GetMachineId());
    }

    [Fact]
    public void MessagesAndPurchaseLinksMapAsWritten()
    {
        // Message 15 stays as it is under one code. Lower-cased and under another code it maps to
        // 38, so matching ignores case. Message 34 maps to 53 under a third code, and unknown text
        // comes back as given.
        Assert.Equal(StringPool.GetString15(), LicenseValidator.LocalizeMessage(StringPool.GetString15(), StringPool.GetString37()));
        Assert.Equal(StringPool.GetString38(), LicenseValidator.LocalizeMessage(StringPool.GetString15().ToLowerInvariant(), StringPool.GetString54()));
        Assert.Equal(StringPool.GetString53(), LicenseValidator.LocalizeMessage(StringPool.GetString34(), StringPool.GetString70()));
        Assert.Equal("other", LicenseValidator.LocalizeMessage("other", StringPool.GetString54()));

        // The link is built from pool parts with the code xx in between. An unknown product gives
        // a link that starts with a different second part.
        Assert.Equal(StringPool.GetString64() + StringPool.GetString61() + StringPool.GetString65() + "xx" + StringPool.GetString66(),
            LicenseValidator.BuildPurchaseLink(StringPool.GetString57(), "xx"));
        Assert.StartsWith(StringPool.GetString64() + StringPool.GetString63(), LicenseValidator.BuildPurchaseLink("unknown", "xx"));
    }
}
