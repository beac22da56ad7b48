/*
 * Brings selected link levels into the host model and removes them again, tracking everything it
 * creates through extensible-storage entities. Apply handles all rows in one transaction: it
 * creates levels where a row asks for it, stamps each with a marker and its link lineage, then
 * adds a plan view for each discipline unless a matching one exists. Each new view gets a marker
 * and a discipline-key stamp, and HasView reads that stamp back so repeated runs don't create
 * duplicates. Reset and PreviewReset find created items through the same markers and link schema,
 * and Reset deletes views before levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Localization;

namespace JALVIVIK.LinkedLevelImporter;

/// <summary>
/// Holds no state; each schema is built on first write and found later by its fixed GUID, so every
/// read returns an empty result until something has been written.
/// </summary>
public static class ImportService
{
    // Schema for the marker on created elements.
    private static readonly Guid LlimSchemaId = new(StringPool.GetString546());
    // Schema for the discipline key stamped on created plan views.
    private static readonly Guid LlimViewSchemaId = new(StringPool.GetString547());
    // Schema on Level recording which link each level was imported from.
    private static readonly Guid LlimLinkSchemaId = new(StringPool.GetString545());
    // Schema on the project information holding view name prefixes per discipline key.
    private static readonly Guid LlimSettingsSchemaId = new(StringPool.GetString548());

    /// <summary>Create levels for rows marked for creation and a plan view per discipline on each target level.</summary>
    /// <returns>(levelsCreated, viewsCreated, skipped).</returns>
    public static (int levels, int views, int skipped) Apply(
        Document doc, LinkChoice link, List<ImportRow> rows,
        List<(string Key, ViewFamily Family)> disciplines)
    {
        var levelsCreated = 0;
        var viewsCreated = 0;
        // Counts both rows left alone and single discipline views not made, so one row can add
        // several; e.g. an existing level with three disciplines already present adds three.
        var skipped = 0;
        // Assimilate merges the transaction into one undo entry; if anything throws before the
        // commits, disposing the uncommitted transaction and group rolls everything back.
        using var group = new TransactionGroup(doc, StringPool.GetString504());
        group.Start();
        using var tx = new Transaction(doc, StringPool.GetString164());
        tx.Start();
        foreach (var row in rows)
        {
            // Rows whose action equals this value are counted and get no level or view work.
            if (row.Action == StringPool.GetString352())
            {
                skipped++;
                continue;
            }
            // The target defaults to the host level matched to the row and is replaced only when
            // the row asks for creation.
            var target = row.Match;
            if (row.Action == StringPool.GetString346())
            {
                // Uses the host elevation; the name is made unique against existing levels, then
                // the marker and lineage stamps let Reset find this level later.
                target = Level.Create(doc, row.HostElevation);
                target.Name = EnsureUniqueName(doc, row.SourceName);
                Record(target, StringPool.GetString505());
                StampLink(target, link.Instance.UniqueId, row.Source.UniqueId);
                levelsCreated++;
            }
            // A row that neither creates a level nor has a match reaches here with a null target.
            if (target == null)
            {
                skipped++;
                continue; // nothing to assign a view to
            }
            // Each discipline is checked on its own, so a level that lacks only some views gets
            // just those.
            foreach (var (key, family) in disciplines)
            {
                if (!HasView(doc, target, key))
                {
                    if (CreateView(doc, target, key, family))
                        viewsCreated++;
                    else
                        skipped++; // no suitable view family type exists
                }
                else
                {
                    skipped++; // already has this view
                }
            }
        }
        tx.Commit();
        // Assimilate needs the inner transaction already committed, hence this order.
        group.Assimilate();
        return (levelsCreated, viewsCreated, skipped);
    }

    /// <returns>True if a plan view for the discipline key already sits on the level.</returns>
    public static bool HasView(Document doc, Level lvl, string key)
    {
        // A view matches if it is a non-template, non-ceiling plan on this level and either its
        // stamp equals the key ignoring case, or, failing that, the key decides the test. Prefixed
        // keys compare the text after the first seven characters with the generator parameter, the
        // two electrical keys use ElectricalOption, and the rest compare the view discipline with
        // OptionKey. Views from CreateView always match through their stamp.
        return new FilteredElementCollector(doc).OfClass(typeof(ViewPlan)).Cast<ViewPlan>()
            .Any(v => !v.IsTemplate
                && v.GenLevel?.Id == lvl.Id
                && v.ViewType != ViewType.CeilingPlan
                && (ReadStamp(v)?.Equals(key, StringComparison.OrdinalIgnoreCase) == true
                    || (key.StartsWith(StringPool.GetString491())
                        ? GeneratorParam(v).Equals(key[7..], StringComparison.OrdinalIgnoreCase)
                        : (key == StringPool.GetString485() || key == StringPool.GetString216())
                            ? ElectricalOption(v) == key
                            : GeneratorOption(v) == OptionKey(key))));
    }

    /// <summary>
    /// Reading the discipline can throw for some views; the catch returns a fallback value instead
    /// of ending the whole search.
    /// </summary>
    static string GeneratorOption(View v)
    {
        try { return v.Discipline.ToString(); }
        catch { return StringPool.GetString0(); }
    }

    // Electrical views: the two electrical keys are told apart by generator, view name and type name.
    static string ElectricalOption(View v)
    {
        // Only views whose discipline name equals the first electrical key are examined; any other
        // view matches neither electrical key.
        if (GeneratorOption(v) != StringPool.GetString485())
            return StringPool.GetString0();
        // Lowercasing the joined generator text, view name and type name makes the keyword tests
        // ignore case; a missing type adds nothing to the text.
        var text = (GeneratorParam(v) + StringPool.GetString506() + v.Name + StringPool.GetString506()
            + v.Document.GetElement(v.GetTypeId())?.Name).ToLowerInvariant();
        // No keyword means the first electrical key and any keyword means the second, so renaming
        // a view can move it between them.
        if (!text.Contains(StringPool.GetString507()) && !text.Contains(StringPool.GetString508()) && !text.Contains(StringPool.GetString509()))
            return StringPool.GetString485();
        return StringPool.GetString216();
    }

    // Discipline key -> discipline name compared with the view's discipline.
    static string OptionKey(string key) => key switch
    {
        _ when key == StringPool.GetString203() => StringPool.GetString510(),
        _ when key == StringPool.GetString206() => StringPool.GetString511(),
        _ when key == StringPool.GetString216() => StringPool.GetString485(),
        _ => key
    };

    /// <returns>True if a view was created (false when no suitable view family type exists).</returns>
    static bool CreateView(Document doc, Level lvl, string key, ViewFamily viewFamily)
    {
        // The key picks a type by name from all types of the requested family: an exact
        // case-insensitive match first, else the first name containing the text.
        var types = new FilteredElementCollector(doc).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>()
            .Where(t => t.ViewFamily == viewFamily).ToList();
        // Unlisted keys, prefixed ones included, fall back to the same type name as the first key.
        var name = key switch
        {
            _ when key == StringPool.GetString203() => StringPool.GetString512(),
            _ when key == StringPool.GetString206() => StringPool.GetString513(),
            _ when key == StringPool.GetString209() => StringPool.GetString514(),
            _ when key == StringPool.GetString485() => StringPool.GetString515(),
            _ when key == StringPool.GetString216() => StringPool.GetString516(),
            _ when key == StringPool.GetString220() => StringPool.GetString517(),
            _ when key == StringPool.GetString223() => StringPool.GetString518(),
            _ => StringPool.GetString512()
        };
        var type = types.FirstOrDefault(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
            ?? types.FirstOrDefault(t => t.Name.Contains(name, StringComparison.OrdinalIgnoreCase));
        // Returning false makes Apply count this discipline as skipped.
        if (type == null)
            return false;

        // Duplicate an existing plan view of that type on this level, otherwise create one.
        var view = new FilteredElementCollector(doc).OfClass(typeof(ViewPlan)).Cast<ViewPlan>()
            .FirstOrDefault(v => !v.IsTemplate && v.GenLevel?.Id == lvl.Id && v.GetTypeId() == type.Id);
        // A duplicate is a new element without the source's detailing, so it still needs its own
        // name and stamps below.
        var newView = view == null
            ? ViewPlan.Create(doc, type.Id, lvl.Id)
            : (ViewPlan)doc.GetElement(view.Duplicate(ViewDuplicateOption.Duplicate));
        // The discipline comes from the key alone, whatever type was chosen; unlisted and prefixed
        // keys become architectural.
        newView.Discipline = key switch
        {
            _ when key == StringPool.GetString206() => ViewDiscipline.Structural,
            _ when key == StringPool.GetString209() => ViewDiscipline.Mechanical,
            _ when key == StringPool.GetString485() || key == StringPool.GetString216() => ViewDiscipline.Electrical,
            _ when key == StringPool.GetString220() => ViewDiscipline.Plumbing,
            _ when key == StringPool.GetString223() => ViewDiscipline.Coordination,
            _ => ViewDiscipline.Architectural
        };
        // For prefixed keys the text after the first seven characters goes into both generator
        // parameters, which GeneratorParam reads back; other keys write the fallback value over
        // whatever a duplicated view carried.
        var stamp = key.StartsWith(StringPool.GetString491()) ? key[7..] : StringPool.GetString0();
        SetParam(newView, StringPool.GetString519(), stamp);
        SetParam(newView, StringPool.GetString520(), stamp);
        StampView(newView, key);
        // The name is the generation name, a separator, then the level name; if it is taken,
        // NextFreeName tries numbered variants.
        newView.Name = EnsureUniqueViewName(doc, GenerationName(doc, key) + StringPool.GetString521() + lvl.Name);
        // AssignedPlanViews later collects this marker for deletion.
        Record(newView, StringPool.GetString522());
        return true;
    }

    // Generator text from the view's own parameters.
    static string GeneratorParam(View v)
    {
        // The first parameter wins whenever it exists, even if blank; the null handling always
        // gives HasView a non-null string.
        var p = v.LookupParameter(StringPool.GetString519()) ?? v.LookupParameter(StringPool.GetString520());
        return p?.AsString()?.Trim() ?? StringPool.GetString0();
    }

    // Discipline key stamped on each created plan view.
    static void StampView(View v, string opt)
    {
        var schema = Schema.Lookup(LlimViewSchemaId);
        if (schema == null)
        {
            var sb = new SchemaBuilder(LlimViewSchemaId);
            sb.SetSchemaName(StringPool.GetString524());
            sb.SetReadAccessLevel(AccessLevel.Public);
            sb.SetWriteAccessLevel(AccessLevel.Public);
            sb.AddSimpleField(StringPool.GetString523(), typeof(string));
            schema = sb.Finish();
        }
        // A new entity replaces any earlier one of this schema, so a duplicated view carries only
        // this key.
        var entity = new Entity(schema);
        entity.Set<string>(schema.GetField(StringPool.GetString523()), opt);
        v.SetEntity(entity);
    }

    static string? ReadStamp(View v)
    {
        // Without the schema nothing was ever stamped, so the elements are not queried.
        var schema = Schema.Lookup(LlimViewSchemaId);
        if (schema == null)
            return null;
        // A failed read counts as no stamp, so HasView falls back to its parameter and discipline
        // tests.
        try
        {
            var entity = v.GetEntity(schema);
            return entity.IsValid() ? entity.Get<string>(schema.GetField(StringPool.GetString523())) : null;
        }
        catch { return null; }
    }

    static void Record(Element e, string marker)
    {
        // Levels and views share this schema and differ only by the marker value.
        var schema = Schema.Lookup(LlimSchemaId);
        if (schema == null)
        {
            var sb = new SchemaBuilder(LlimSchemaId);
            sb.SetSchemaName(StringPool.GetString538());
            sb.SetReadAccessLevel(AccessLevel.Public);
            sb.SetWriteAccessLevel(AccessLevel.Public);
            sb.AddSimpleField(StringPool.GetString539(), typeof(string));
            schema = sb.Finish();
        }
        var entity = new Entity(schema);
        entity.Set<string>(schema.GetField(StringPool.GetString539()), marker);
        e.SetEntity(entity);
    }

    // Set a text parameter if present and writable.
    static void SetParam(Element e, string name, string value)
    {
        var p = e.LookupParameter(name);
        if (p != null && !p.IsReadOnly)
            p.Set(value);
    }

    static string GenerationName(Document doc, string key)
    {
        // Default name prefix per key; prefixed generator keys get the fallback value.
        var genName = key switch
        {
            _ when key == StringPool.GetString203() => StringPool.GetString525(),
            _ when key == StringPool.GetString206() => StringPool.GetString526(),
            _ when key == StringPool.GetString209() => StringPool.GetString527(),
            _ when key == StringPool.GetString485() => StringPool.GetString528(),
            _ when key == StringPool.GetString216() => StringPool.GetString529(),
            _ when key == StringPool.GetString220() => StringPool.GetString530(),
            _ when key == StringPool.GetString223() => StringPool.GetString531(),
            _ => StringPool.GetString0()
        };
        var schema = Schema.Lookup(LlimSettingsSchemaId);
        // Prefixed keys never read the settings, and without the settings schema the default is
        // used.
        if (schema == null || key.StartsWith(StringPool.GetString491()))
            return genName;
        try
        {
            var entity = doc.ProjectInformation.GetEntity(schema);
            // With a valid settings entity the key's field is returned even if it is blank; the
            // default applies only without an entity or when the read throws, e.g. for a key with
            // no field.
            return entity.IsValid() ? entity.Get<string>(schema.GetField(key)) : genName;
        }
        catch { return genName; }
    }
    
    /// <returns>(generatorsReset, levelsDeleted) without touching the model.</returns>
    public static (int generatorsReset, int levelsDeleted) PreviewReset(Document doc)
        => (AssignedPlanViews(doc).Count, LinkImportedLevels(doc).Count);

    /// <returns>(generatorsReset, levelsDeleted, blocked).</returns>
    public static (int generatorsReset, int levelsDeleted, int blocked) Reset(Document doc)
    {
        // Both phases share one transaction, so an error outside the guarded delete undoes the
        // whole reset.
        var resetCount = 0;
        var deletedCount = 0;
        var blocked = 0;
        using var tx = new Transaction(doc, StringPool.GetString532());
        tx.Start();
        // 1) plan views we generated are deleted
        foreach (var id in AssignedPlanViews(doc))
            if (doc.GetElement(id) != null)
            {
                // Views go first so that levels whose only plan views were generated here are free
                // to go in the second phase.
                doc.Delete(id);
                resetCount++;
            }
        // 2) levels we created from a link - skip any with plan views.
        foreach (var id in LinkImportedLevels(doc))
        {
            // An id that is gone or no longer a level is skipped without counting.
            if (doc.GetElement(id) is not Level lvl)
                continue;
            // Any remaining non-template plan view on the level, a user's own views included,
            // blocks deletion.
            if (new FilteredElementCollector(doc).OfClass(typeof(ViewPlan)).Cast<ViewPlan>()
                    .Any(v => !v.IsTemplate && v.GenLevel?.Id == lvl.Id))
            {
                blocked++;
                continue;
            }
            // A delete the model refuses counts as blocked and the reset goes on.
            try { doc.Delete(id); deletedCount++; }
            catch { blocked++; }
        }
        tx.Commit();
        return (resetCount, deletedCount, blocked);
    }

    // Levels we created from the link: the creation marker, plus levels carrying the link schema.
    static List<ElementId> LinkImportedLevels(Document doc)
        => [.. CollectByMarker(doc, StringPool.GetString505())
            .Concat(LinkImportedLevelIds(doc))
            .Distinct()];

    /// <summary>
    /// Collects views with the view marker, plus views on link-stamped levels whose names contain
    /// one of five keywords, so a generated view that lost its marker is still found. Distinct
    /// drops ids found both ways, and PreviewReset counts this same list.
    /// </summary>
    static List<ElementId> AssignedPlanViews(Document doc)
    {
        var related = CollectByMarker(doc, StringPool.GetString522());
        var levelIds = LinkImportedLevelIds(doc).ToHashSet();
        var keywords = new[] { StringPool.GetString533(), StringPool.GetString534(), StringPool.GetString535(), StringPool.GetString536(), StringPool.GetString537() };
        // The name test ignores case, so a user view on an imported level with a keyword in its
        // name is also collected.
        related.AddRange(new FilteredElementCollector(doc).OfClass(typeof(ViewPlan)).Cast<ViewPlan>()
            .Where(v => v.GenLevel != null
                && levelIds.Contains(v.GenLevel.Id)
                && keywords.Any(name => v.Name.Contains(name, StringComparison.OrdinalIgnoreCase)))
            .Select(v => v.Id));
        return [.. related.Distinct()];
    }

    /// <summary>
    /// A level counts if it carries any valid link entity, whichever link that entity names.
    /// </summary>
    static List<ElementId> LinkImportedLevelIds(Document doc)
    {
        var schema = Schema.Lookup(LlimLinkSchemaId);
        if (schema == null)
            return [];
        return [.. new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>()
            .Where(l =>
            {
                try { return l.GetEntity(schema).IsValid(); }
                catch { return false; }
            })
            .Select(l => l.Id)];
    }

    /// <summary>Elements whose marker entity holds the given value.</summary>
    static List<ElementId> CollectByMarker(Document doc, string marker)
    {
        var schema = Schema.Lookup(LlimSchemaId);
        if (schema == null)
            return [];
        // Scans every non-type element in the model, so the cost grows with model size; elements
        // whose read throws are left out.
        return [.. new FilteredElementCollector(doc).WhereElementIsNotElementType()
            .Where(e =>
            {
                try
                {
                    var entity = e.GetEntity(schema);
                    return entity.IsValid() && entity.Get<string>(schema.GetField(StringPool.GetString539())) == marker;
                }
                catch { return false; }
            })
            .Select(e => e.Id)];
    }

    /// <summary>
    /// Stamp a created level with its link lineage: the link instance's unique id
    /// and the source level's unique id.
    /// </summary>
    static void StampLink(Level l, string linkUniqueId, string sourceLevelUniqueId)
    {
        // Apply passes the link instance's unique id as the first field's value and the source
        // level's unique id as sourceLevelUniqueId.
        var schema = Schema.Lookup(LlimLinkSchemaId);
        if (schema == null)
        {
            var builder = new SchemaBuilder(LlimLinkSchemaId);
            builder.SetSchemaName(StringPool.GetString540());
            builder.SetReadAccessLevel(AccessLevel.Public);
            builder.SetWriteAccessLevel(AccessLevel.Public);
            builder.AddSimpleField(StringPool.GetString541(), typeof(string));
            builder.AddSimpleField(StringPool.GetString542(), typeof(string));
            schema = builder.Finish();
        }
        var entity = new Entity(schema);
        entity.Set<string>(schema.GetField(StringPool.GetString541()), linkUniqueId);
        entity.Set<string>(schema.GetField(StringPool.GetString542()), sourceLevelUniqueId);
        l.SetEntity(entity);
    }

    /// <summary>
    /// The base name if free, otherwise the first free numbered variant; names compare case-insensitively.
    /// </summary>
    static string NextFreeName(IEnumerable<string> names, string baseName)
    {
        // Names that differ only in case count as taken.
        var taken = names.ToHashSet(StringComparer.OrdinalIgnoreCase);
        if (!taken.Contains(baseName))
            return baseName;
        // Numbering starts at 2 with the number between the two affixes; e.g. if the base and the
        // variant with 2 are taken, the variant with 3 is returned.
        var i = 2;
        while (taken.Contains($"{baseName}{StringPool.GetString543()}{i}{StringPool.GetString544()}"))
            i++;
        return $"{baseName}{StringPool.GetString543()}{i}{StringPool.GetString544()}";
    }

    /// <summary>
    /// Only level names are compared, so a level may share its name with a view.
    /// </summary>
    static string EnsureUniqueName(Document doc, string baseName)
        => NextFreeName(
            new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().Select(e => e.Name),
            baseName);

    /// <summary>
    /// Every view element is compared, templates included.
    /// </summary>
    static string EnsureUniqueViewName(Document doc, string baseName)
        => NextFreeName(
            new FilteredElementCollector(doc).OfClass(typeof(View)).Cast<View>().Select(e => e.Name),
            baseName);
}
