// Part 003 (Opening Studio): the opening family that FamilyBuilder builds, caches, loads and reuses;
// the options record that the commands write and read back; the pick filters; the language lookup.
// The commands open the licence check and a WPF dialog first, which cannot run here.
using System.Reflection;
using App;
using App.Strings;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using JALVIVIK.OpeningStudio;
using Xunit;
using static JALVIVIK.Tests.TestSetup;

namespace JALVIVIK.Tests;

/// <summary>
/// Checks the opening family that FamilyBuilder makes from a template file. The family is built
/// once per size, written to a cache file under ApplicationData, loaded into the model and found
/// there again by later calls. WithTemplate creates an empty template only when none exists and
/// records in _made the outermost path it created; Dispose removes that path after each test, so
/// the missing-template test sees no template unless one was already there. Other tests write
/// option records into instance comments and read them back through EditOpeningsCommand's private
/// ReadSpecification. The rest drive the commands' private selection filters with queued answers
/// and check LocalizedText and the manifest run.
/// </summary>
public sealed class OpeningStudioTests : IDisposable
{
    /// <summary>
    /// Version names both the template folder and the cache folder, so the two paths must agree on
    /// it.
    /// </summary>
    private const string Version = "2025";
    // The template belongs to the host program: an empty file where FamilyBuilder looks for it.
    private static readonly string Template = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
        StringDecoder.Text144(), StringDecoder.Text145() + Version, StringDecoder.Text146(), StringDecoder.Text147(), StringDecoder.Text148());
    /// <summary>
    /// Null when the template was already there. Otherwise it holds the template file itself or the
    /// highest folder this test made.
    /// </summary>
    private string? _made;

    private void WithTemplate()
    {
        if (File.Exists(Template)) return;
        _made = Template;
        while (!Directory.Exists(Path.GetDirectoryName(_made))) _made = Path.GetDirectoryName(_made)!;
        Directory.CreateDirectory(Path.GetDirectoryName(Template)!);
        File.WriteAllText(Template, "");
    }

    /// <summary>Removes the template and the folders made for it.</summary>
    public void Dispose()
    {
        // Deletes just the file when every folder already existed; otherwise the whole created
        // folder tree goes.
        if (_made == Template) File.Delete(Template);
        else if (_made != null) Directory.Delete(_made, recursive: true);
    }

    /// <summary>
    /// The file the builder writes for a family: named after the family, inside the Version folder.
    /// </summary>
    private static string CachePath(FamilySymbol symbol) => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
        StringDecoder.Text140(), StringDecoder.Text68(), StringDecoder.Text141(), Version, symbol.FamilyName + ".rfa");

    /// <summary>
    /// The width is set before the callback runs, so a callback that sets the width overrides it.
    /// </summary>
    private static OpeningOptions Options(double width, Action<OpeningOptions>? change = null)
    {
        var options = new OpeningOptions();
        options.SetWidth(width);
        change?.Invoke(options);
        return options;
    }

    /// <summary>
    /// Reads the family back from its cache file on disk, not from the model.
    /// </summary>
    private static List<Extrusion> Extrusions(Document doc, FamilySymbol symbol)
        => new FilteredElementCollector(doc.Application.OpenDocumentFile(CachePath(symbol))).OfClass(typeof(Extrusion)).Cast<Extrusion>().ToList();

    /// <summary>
    /// Uses the model's first level, or creates one at elevation 0 in the same change. The symbol
    /// is activated before placing.
    /// </summary>
    private static FamilyInstance Place(Document doc, FamilySymbol symbol) => Change(doc, () =>
    {
        var level = new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().FirstOrDefault() ?? Level.Create(doc, 0);
        symbol.Activate();
        return doc.Create.NewFamilyInstance(XYZ.Zero, symbol, level, StructuralType.NonStructural);
    });

    /// <summary>An instance of a family of the given name that is not one of this part's openings.</summary>
    private static FamilyInstance PlaceOther(Document doc, string name)
    {
        // A fresh folder per call lets the same file name be used again. The family loaded from
        // the file is expected to carry that name, which the fallback test below parses.
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), name + ".rfa");
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        new Document(doc.Application, isFamily: true).SaveAs(path);
        var family = Change(doc, () => { doc.LoadFamily(path, out var loaded); return loaded; });
        return Place(doc, (FamilySymbol)doc.GetElement(family.GetFamilySymbolIds().Single())!);
    }

    /// <summary>
    /// Calls the private static ReadSpecification, which turns an instance back into
    /// OpeningOptions.
    /// </summary>
    private static OpeningOptions Read(FamilyInstance instance) => (OpeningOptions)typeof(EditOpeningsCommand)
        .GetMethod("ReadSpecification", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, new object[] { instance })!;

    [Fact]
    public void OpeningFamilyIsBuiltCachedLoadedAndReused()
    {
        WithTemplate();
        var doc = NewModel();
        // 300 converted to internal units; this is the depth passed to the builder.
        var depth = FamilyBuilder.ToInternalUnits(300);
        var symbol = FamilyBuilder.GetOrLoadOpeningSymbol(doc, Options(1000), depth);

        // The family name starts with the pool prefix, at index 0.
        Assert.Equal(0, symbol.FamilyName.IndexOf(StringDecoder.Text138(), StringComparison.Ordinal));
        var extrusion = Assert.Single(Extrusions(doc, symbol));
        // There is one extrusion, and it is a void.
        Assert.False(extrusion.IsSolid);
        Assert.Equal(depth, extrusion.EndOffset, 9);
        var points = extrusion.Profile.SelectMany(loop => loop).SelectMany(curve => curve).ToList();
        // The profile spans the 1000 width and a 2100 height, though only the width was set.
        Assert.Equal(FamilyBuilder.ToInternalUnits(1000), points.Max(p => p.X) - points.Min(p => p.X), 9);
        Assert.Equal(FamilyBuilder.ToInternalUnits(2100), points.Max(p => p.Z) - points.Min(p => p.Z), 9);
        // Every profile point lies at Y = -depth/2.
        Assert.All(points, p => Assert.Equal(-depth / 2, p.Y, 9));

        // The loaded family is reused without touching the disk; a different size is another family.
        File.Delete(CachePath(symbol));
        // The id is the same even with the cache file deleted, and no file is written again, so
        // the family is found in the model by name.
        Assert.Equal(symbol.Id, FamilyBuilder.GetOrLoadOpeningSymbol(doc, Options(1000), depth).Id);
        Assert.False(File.Exists(CachePath(symbol)));
        // A width of 1200 gives a second family with its own name, so the model now holds two.
        var wider = FamilyBuilder.GetOrLoadOpeningSymbol(doc, Options(1200), depth);
        Assert.NotEqual(symbol.Id, wider.Id);
        Assert.False(symbol.FamilyName == wider.FamilyName);
        Assert.Equal(2, new FilteredElementCollector(doc).OfClass(typeof(Family)).Count());

        // Another model loads the cached file as it is.
        var written = File.GetLastWriteTimeUtc(CachePath(wider));
        // A new model gets the 1200 family from the cache, and the unchanged write time shows
        // there was no rebuild.
        var other = FamilyBuilder.GetOrLoadOpeningSymbol(NewModel(), Options(1200), depth);
        Assert.True(other.FamilyName == wider.FamilyName);
        Assert.Equal(written, File.GetLastWriteTimeUtc(CachePath(wider)));
    }

    [Fact]
    public void LiningAddsJambPiecesWithTheirMaterials()
    {
        WithTemplate();
        var doc = NewModel();
        // Lining options: active mode, centred, level elevation off, depth 50 and a blank sill
        // material " ".
        var options = Options(1000, o =>
        {
            o.SetMode(ItemState.Active);
            o.SetCenterOnWall(true);
            o.SetUseLevelElevation(false);
            o.SetDepth(50);
            o.SetPostMaterial("Oak");
            o.SetHeadMaterial("Steel");
            o.SetSillMaterial(" ");
            o.SetRevealMaterial("Plaster");
        });
        var symbol = FamilyBuilder.GetOrLoadOpeningSymbol(doc, options, FamilyBuilder.ToInternalUnits(250));
        var family = doc.Application.OpenDocumentFile(CachePath(symbol));
        var extrusions = Extrusions(doc, symbol);
        // Gives an empty string when the extrusion's material id has no element, as for the blank
        // sill.
        string Material(Extrusion e) => family.GetElement(e.get_Parameter(BuiltInParameter.MATERIAL_ID_PARAM)!.AsElementId())?.Name ?? "";

        // The family must allow cuts with voids (value 1).
        Assert.Equal(1, family.OwnerFamily!.get_Parameter(BuiltInParameter.FAMILY_ALLOW_CUT_WITH_VOIDS)!.AsInteger());
        // The void has the arched profile (an arc is kept as three points).
        Assert.Contains(Assert.Single(extrusions, e => !e.IsSolid).Profile.Single(), curve => curve.Count == 3);
        // Two posts, a sill strip with a blank material, the arched head and the front reveal.
        var solids = extrusions.Where(e => e.IsSolid).Select(Material).OrderBy(m => m).ToList();
        // The sorted materials are the blank sill, the two Oak posts, the Plaster reveal and the
        // Steel head.
        Assert.Equal(new[] { "", "Oak", "Oak", "Plaster", "Steel" }, solids);

        // With level elevation on there is no reveal.
        options.SetUseLevelElevation(true);
        // The same options with level elevation on give four solids, without the reveal.
        var level = FamilyBuilder.GetOrLoadOpeningSymbol(doc, options, FamilyBuilder.ToInternalUnits(250));
        Assert.Equal(4, Extrusions(doc, level).Count(e => e.IsSolid));
    }

    [Fact]
    public void MissingTemplateStopsBeforeAnythingIsLoaded()
    {
        // Relies on no template being on disk; each earlier test's Dispose removes what it made.
        Assert.False(File.Exists(Template));
        var doc = NewModel();
        // The missing template throws FileNotFoundException, and no family ends up in the model.
        Assert.Throws<FileNotFoundException>(() => FamilyBuilder.GetOrLoadOpeningSymbol(doc, Options(777), 1));
        Assert.Empty(new FilteredElementCollector(doc).OfClass(typeof(Family)));
    }

    [Fact]
    public void OptionsRecordIsReadBackToTheSameOptions()
    {
        WithTemplate();
        var doc = NewModel();
        // Every field is set away from its default, with semicolons inside two of the materials.
        var options = Options(912.25, o =>
        {
            o.SetProfile(ItemKind.Returned);
            o.SetMode(ItemState.Closed);
            o.SetHeight(2000.5);
            o.SetElevationOffset(-35);
            o.SetSillHeight(300);
            o.SetMaxWidth(140);
            o.SetUseLevelElevation(false);
            o.SetCenterOnWall(true);
            o.SetDepth(40);
            o.SetPostMaterial("Oak; 50%");
            o.SetHeadMaterial("Steel");
            o.SetSillMaterial("");
            o.SetRevealMaterial("M;1");
        });
        var instance = Place(doc, FamilyBuilder.GetOrLoadOpeningSymbol(doc, options, 1));
        // Writes the record into the instance comments inside a change.
        Change(doc, () => EditOpeningsCommand.WriteOpeningParameters(instance, options));

        var read = Read(instance);
        // There are fifteen fields although two materials contain semicolons, so those semicolons
        // are not written as field separators.
        Assert.Equal(15, instance.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS)!.AsString()!.Split(';').Length);
        Assert.Equal((options.GetProfile(), options.GetMode(), options.GetElevationOffset()),
            (read.GetProfile(), read.GetMode(), read.GetElevationOffset()));
        // The summary compares all fields, and the width is checked exactly against 912.25.
        Assert.Equal(options.ToSummary(), read.ToSummary());
        Assert.Equal(options.GetWidth(), read.GetWidth());
    }

    [Fact]
    public void InstancesWithoutTheFullRecordFallBack()
    {
        var doc = NewModel();
        void Comment(FamilyInstance i, string text) => Change(doc, () => i.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS)!.Set(text));

        // The short record fills the sizes and the level flag; the rest keeps its defaults.
        var shortRecord = PlaceOther(doc, "Plain");
        // Nine fields: the record name, profile, mode, width 800, height 1900, offset 25, sill
        // 400, max width 150 and the level flag.
        Comment(shortRecord, "OpeningStudio;Shipped;Active;800;1900;25;400;150;False");
        var read = Read(shortRecord);
        Assert.Equal((ItemKind.Shipped, ItemState.Active, 800.0, 1900.0, 25.0, 400.0, 150.0, false),
            (read.GetProfile(), read.GetMode(), read.GetWidth(), read.GetHeight(), read.GetElevationOffset(), read.GetSillHeight(), read.GetMaxWidth(), read.GetUseLevelElevation()));
        // Depth is not in the short record, so it keeps its default.
        Assert.Equal(new OpeningOptions().GetDepth(), read.GetDepth());

        // A broken full record falls through to the family name: mode, sizes and "J" for level elevation.
        var named = PlaceOther(doc, "X_Y_Closed_1100_2200_350_90_J_1");
        // "Nothing" is not a profile, and that breaks the record.
        Comment(named, "CPOS1;Nothing;Active;1;2;3;4;5;True;False;6;a;b;c;d");
        read = Read(named);
        Assert.Equal((ItemKind.Unknown, ItemState.Closed, 1100.0, 2200.0, 350.0, 90.0, true),
            (read.GetProfile(), read.GetMode(), read.GetWidth(), read.GetHeight(), read.GetSillHeight(), read.GetMaxWidth(), read.GetUseLevelElevation()));

        // A name that does not parse gives the default options.
        Assert.Equal(new OpeningOptions().ToSummary(), Read(PlaceOther(doc, "X_Y_Closed_1100")).ToSummary());
    }

    [Fact]
    public void EditPickAcceptsOnlyThisPartsOpenings()
    {
        WithTemplate();
        var doc = NewModel();
        var opening = Place(doc, FamilyBuilder.GetOrLoadOpeningSymbol(doc, Options(600), 1));
        var other = PlaceOther(doc, "Door");
        var wall = Change(doc, () => Wall.Create(doc, Line.CreateBound(XYZ.Zero, new XYZ(10, 0, 0)), opening.LevelId, 1, 10));
        // The private nested filter is created through its parameterless constructor.
        var filter = (ISelectionFilter)Activator.CreateInstance(typeof(EditOpeningsCommand).GetNestedType("OpeningSelectionFilter", BindingFlags.NonPublic)!)!;

        // The picks offered, in order, are the wall, the other family, the opening and then two
        // empty answers; only the opening is kept.
        Answer(wall.Id.ToString(), other.Id.ToString(), opening.Id.ToString(), "", "");
        var picked = new UIDocument(doc).Selection.PickObjects(ObjectType.Element, filter, "");
        Assert.Equal(opening.Id, Assert.Single(picked).ElementId);
    }

    [Fact]
    public void WallFacePickRefusesNonWallsTopFacesAndCurvedFaces()
    {
        var doc = NewModel();
        var (level, wall, arc) = Change(doc, () =>
        {
            var level = Level.Create(doc, 0);
            return (level, Wall.Create(doc, Line.CreateBound(XYZ.Zero, new XYZ(10, 0, 0)), level.Id, 1, 10),
                Wall.Create(doc, Arc.Create(new XYZ(0, 20, 0), new XYZ(20, 20, 0), new XYZ(10, 30, 0)), level.Id, 1, 10));
        });
        // This filter takes the document in its constructor.
        var filter = (ISelectionFilter)Activator.CreateInstance(typeof(OpeningCommand).GetNestedType("WallFaceFilter", BindingFlags.NonPublic)!, doc)!;

        // A level, the straight wall's top, the arc wall's curved side, then the straight wall's side.
        Answer($"{level.Id} 5 0 0", $"{wall.Id} 5 0 10", $"{arc.Id} 10 30.5 5", $"{wall.Id} 5 0.5 5");
        // Each pick is an element id followed by x y z. The arc runs through (0,20), (20,20) and
        // (10,30), so its centre is (10,20) and its radius 10; (10, 30.5, 5) lies 0.5 outside that
        // line, on its curved side.
        var picked = new UIDocument(doc).Selection.PickObject(ObjectType.Face, filter, "");
        // Only the last pick, on the straight wall's side at Y 0.5, is accepted.
        Assert.Equal((wall.Id, 0.5), (picked.ElementId, picked.GlobalPoint!.Y));
    }

    [Fact]
    public void LanguageFileGivesTheSlotOnEveryLookup()
    {
        // The language file sits under ApplicationData and is deleted in the finally block.
        var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringDecoder.Text67(), StringDecoder.Text68(), StringDecoder.Text151());
        Directory.CreateDirectory(Path.GetDirectoryName(file)!);
        // Each line is the pool prefix followed by a code.
        string Line(string code) => StringDecoder.Text323() + code;
        try
        {
            File.WriteAllLines(file, new[] { Line(StringDecoder.Text152()) });
            // With the first code, the key gives one text.
            Assert.Equal(StringDecoder.Text154(), LocalizedText.Localize(StringDecoder.Text113()));
            // Nothing is cached: the next lookup reads the changed file, where the first matching line wins.
            File.WriteAllLines(file, new[] { Line(StringDecoder.Text153()), Line(StringDecoder.Text152()) });
            Assert.Equal(StringDecoder.Text156(), LocalizedText.Localize(StringDecoder.Text113()));
            // A third code gives a third text.
            File.WriteAllLines(file, new[] { Line(StringDecoder.Text147()) });
            Assert.Equal(StringDecoder.Text155(), LocalizedText.Localize(StringDecoder.Text113()));
            // An unknown key comes back unchanged.
            Assert.Equal("no such key", LocalizedText.Localize("no such key"));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void ManifestRegistersBothCommandsBehindTheLicenceCheck()
    {
        var manifest = Path.Combine(AppContext.BaseDirectory, "OpeningStudio.addin");
        // A model is saved first, and its text is kept to compare after each command's run.
        var model = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
        NewModel().SaveAs(model);
        var saved = File.ReadAllText(model);
        foreach (var command in new[] { typeof(OpeningCommand), typeof(EditOpeningsCommand) })
        {
            // No licence exists, so the check opens the activation window, which cannot load here;
            // the command stops there and the model is not saved back.
            var thrown = Assert.ThrowsAny<Exception>(() => RevitHost.Program.Run(manifest, command.FullName!, model));
            Assert.Contains("PresentationFramework", thrown.ToString());
            Assert.Equal(saved, File.ReadAllText(model));
        }
    }
}
