/*
 * Records the names of levels and of the plan views on them in one extensible-storage entity on
 * the project information, then later puts those names back and keeps only what failed. SaveLevelMap
 * writes two maps from element UniqueId to name, and RestoreLevelNames reads them through
 * ReadStoredMaps. Both writers get the schema from GetOrCreateSchema and replace the whole entity,
 * so each save overwrites the previous one. Both writers change the document, so Revit requires an
 * open transaction.
 */
using System.Collections.Generic;
using System.Linq;
using App.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using JALVIVIK.LevelBuilder;

namespace LevelSync;

internal static class LevelStorage
{
    private static readonly System.Guid SchemaId = new(StringTable.GetString667());

    public static void SaveLevelMap(Document doc, IEnumerable<LevelDefinition> definitions)
    {
        // Definitions with no ExistingLevelId are skipped, and ids that no longer resolve to a
        // Level are dropped.
        List<Level> levels = (from Level x in (from d in definitions
            where d.ExistingLevelId != null
            select doc.GetElement(d.ExistingLevelId) as Level)
            where x != null
            select x).ToList();
        HashSet<ElementId> keptLevelIds = levels.Select((Level level) => level.Id).ToHashSet();
        // Only non-template plans whose generating level is one of the kept levels are recorded.
        List<ViewPlan> plans = (from ViewPlan x in new FilteredElementCollector(doc).OfClass(typeof(ViewPlan))
            where !x.IsTemplate && x.GenLevel != null && keptLevelIds.Contains(x.GenLevel.Id)
            select x).ToList();
        Schema schema = GetOrCreateSchema();
        Entity entity = new Entity(schema);
        // If two definitions point at the same level, its UniqueId appears twice and ToDictionary
        // throws before anything is stored.
        entity.Set<IDictionary<string, string>>(schema.GetField(StringTable.GetString661()), levels.ToDictionary((Level level) => level.UniqueId, (Level level) => level.Name));
        entity.Set<IDictionary<string, string>>(schema.GetField(StringTable.GetString662()), plans.ToDictionary((ViewPlan plan) => plan.UniqueId, (ViewPlan plan) => plan.Name));
        doc.ProjectInformation.SetEntity(entity);
    }

    /// <summary>
    /// Returns the sizes of the stored maps without checking that the elements still exist.
    /// </summary>
    public static (int Levels, int Views) CountStoredEntries(Document doc)
    {
        (IDictionary<string, string> Levels, IDictionary<string, string> Views) maps = ReadStoredMaps(doc);
        return (maps.Levels.Count, maps.Views.Count);
    }

    public static (int renamedLevels, int renamedViews, int failed) RestoreLevelNames(Document doc)
    {
        (IDictionary<string, string> Levels, IDictionary<string, string> Views) maps = ReadStoredMaps(doc);
        int renamedLevels = 0;
        int renamedViews = 0;
        int failed = 0;
        // Entries whose UniqueId no longer resolves are dropped here and are not counted as
        // failures.
        List<(Level, string)> levelEntries = (from x in maps.Levels.Select((KeyValuePair<string, string> entry) => (doc.GetElement(entry.Key) as Level, entry.Value))
            where x.Item1 != null
            select x).ToList();
        List<(ViewPlan, string)> viewEntries = (from x in maps.Views.Select((KeyValuePair<string, string> entry) => (doc.GetElement(entry.Key) as ViewPlan, entry.Value))
            where x.Item1 != null
            select x).ToList();
        // All levels first get unique temporary names, so a restored name still held by another
        // kept element is free in the next pass. For example, if A is now "L1" but was "L2" and B
        // the reverse, a direct rename would clash.
        foreach (var (level, _) in levelEntries)
        {
            try
            {
                level.Name = StringTable.GetString663() + System.Guid.NewGuid().ToString(StringTable.GetString642());
            }
            catch
            {
                failed++;
            }
        }

        foreach (var (plan, _) in viewEntries)
        {
            try
            {
                plan.Name = StringTable.GetString664() + System.Guid.NewGuid().ToString(StringTable.GetString642());
            }
            catch
            {
                failed++;
            }
        }

        // One element can add to failed twice, once for its temporary name and once for its final
        // name. An entry whose final rename fails is kept for a later run.
        var keptLevels = new Dictionary<string, string>();
        var keptViews = new Dictionary<string, string>();
        foreach (var (level, value) in levelEntries)
        {
            try
            {
                level.Name = value;
                renamedLevels++;
            }
            catch
            {
                keptLevels[level.UniqueId] = value;
                failed++;
            }
        }

        foreach (var (plan, newName) in viewEntries)
        {
            try
            {
                plan.Name = newName;
                // The key is stored with the suffix removed from the restored name.
                SetupStore.StoreViewKey(plan, StripNameSuffix(newName));
                renamedViews++;
            }
            catch
            {
                keptViews[plan.UniqueId] = newName;
                failed++;
            }
        }

        // The maps keep only the entries whose final rename failed, so those can be retried.
        Schema schema = GetOrCreateSchema();
        Entity entity = new Entity(schema);
        entity.Set<IDictionary<string, string>>(schema.GetField(StringTable.GetString661()), keptLevels);
        entity.Set<IDictionary<string, string>>(schema.GetField(StringTable.GetString662()), keptViews);
        doc.ProjectInformation.SetEntity(entity);
        return (renamedLevels: renamedLevels, renamedViews: renamedViews, failed: failed);
    }

    /// <summary>
    /// Returns two empty maps when the schema is not registered, the entity is invalid, a field is
    /// null or reading throws.
    /// </summary>
    private static (IDictionary<string, string> Levels, IDictionary<string, string> Views) ReadStoredMaps(Document doc)
    {
        Schema schema = Schema.Lookup(SchemaId);
        if (schema == null)
        {
            return (Levels: new Dictionary<string, string>(), Views: new Dictionary<string, string>());
        }

        try
        {
            Entity entity = doc.ProjectInformation.GetEntity(schema);
            if (!entity.IsValid())
            {
                return (Levels: new Dictionary<string, string>(), Views: new Dictionary<string, string>());
            }

            return (Levels: entity.Get<IDictionary<string, string>>(schema.GetField(StringTable.GetString661())) ?? new Dictionary<string, string>(),
                Views: entity.Get<IDictionary<string, string>>(schema.GetField(StringTable.GetString662())) ?? new Dictionary<string, string>());
        }
        catch
        {
            return (Levels: new Dictionary<string, string>(), Views: new Dictionary<string, string>());
        }
    }

    /// <summary>
    /// Reuses the schema if already registered. Otherwise it builds one with public read and write
    /// and two string-to-string map fields, whose names must match the ones used by Set and Get.
    /// </summary>
    private static Schema GetOrCreateSchema()
    {
        Schema schema = Schema.Lookup(SchemaId);
        if (schema != null)
        {
            return schema;
        }

        SchemaBuilder schemaBuilder = new SchemaBuilder(SchemaId);
        schemaBuilder.SetSchemaName(StringTable.GetString665());
        schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
        schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
        schemaBuilder.AddMapField(StringTable.GetString661(), typeof(string), typeof(string));
        schemaBuilder.AddMapField(StringTable.GetString662(), typeof(string), typeof(string));
        return schemaBuilder.Finish();
    }

    /// <summary>
    /// The regex match is case-insensitive, and trailing whitespace left after the removal is
    /// trimmed.
    /// </summary>
    private static string StripNameSuffix(string name)
    {
        return System.Text.RegularExpressions.Regex.Replace(name, StringTable.GetString666(), StringTable.GetString0(), System.Text.RegularExpressions.RegexOptions.IgnoreCase).TrimEnd();
    }
}
