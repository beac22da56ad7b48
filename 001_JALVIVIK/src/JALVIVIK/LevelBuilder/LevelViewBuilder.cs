/*
 * Reads the model's levels into editable rows, checks edited rows before a build, and builds them:
 * new levels are created, existing ones renamed or moved, and each ticked discipline gets a plan
 * view of its setup's view type. Views are named from the stored prefixes through SetupStore, keyed
 * with StoreViewKey, and record their discipline key in ViewNameStore, so a later read ticks it and
 * a later build skips it. Building changes the model, so it runs inside the caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using App.Text;
using Autodesk.Revit.DB;
using LevelSync;

namespace JALVIVIK.LevelBuilder
{
    internal static class LevelViewBuilder
    {
        /// <summary>
        /// The setup keys in SetupStore's order with the view discipline each is built with. Every
        /// key is also the LevelDefinition property that ticks it; the first key of a discipline is
        /// the one a view without a stored key is read as.
        /// </summary>
        private static readonly (string Key, ViewDiscipline Discipline)[] disciplines =
        {
            (StringTable.GetString203(), ViewDiscipline.Architectural),
            (StringTable.GetString206(), ViewDiscipline.Structural),
            (StringTable.GetString209(), ViewDiscipline.Mechanical),
            (StringTable.GetString477(), ViewDiscipline.Electrical),
            (StringTable.GetString216(), ViewDiscipline.Electrical),
            (StringTable.GetString220(), ViewDiscipline.Plumbing),
            (StringTable.GetString223(), ViewDiscipline.Coordination),
            (StringTable.GetString480(), ViewDiscipline.Architectural)
        };

        /// <summary>
        /// One row per level, lowest first, ticked for the disciplines of the plan views it has.
        /// </summary>
        public static List<LevelDefinition> ReadLevelDefinitions(Document document)
        {
            var rows = new List<LevelDefinition>();
            foreach (Level level in new FilteredElementCollector(document).OfClass(typeof(Level)).Cast<Level>().OrderBy(l => l.Elevation))
            {
                var row = new LevelDefinition
                {
                    ExistingLevelId = level.Id,
                    Name = level.Name,
                    ElevationMeters = UnitUtils.ConvertFromInternalUnits(level.Elevation, UnitTypeId.Meters)
                };
                foreach (ViewPlan view in PlansOn(document, level))
                    Flag(DisciplineOf(view))?.SetValue(row, true);
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// Returns null when the included rows can be built. Otherwise returns the message for the
        /// first problem: a blank name, a name given to two rows, or a name that another level of
        /// the model holds (names compare as Revit compares them, case included).
        /// </summary>
        public static string FindLevelError(Document document, IEnumerable<LevelDefinition> rows)
        {
            List<LevelDefinition> included = rows.Where(r => r.Include).ToList();
            if (included.Any(r => string.IsNullOrWhiteSpace(r.Name)))
                return StringTable.GetString591();
            string repeated = included.GroupBy(r => r.Name).FirstOrDefault(g => g.Count() > 1)?.Key;
            if (repeated != null)
                return StringTable.GetString592() + repeated;
            Level taken = new FilteredElementCollector(document).OfClass(typeof(Level)).Cast<Level>()
                .FirstOrDefault(l => included.Any(r => r.Name == l.Name && r.ExistingLevelId != l.Id));
            return taken == null ? null : StringTable.GetString593() + taken.Name;
        }

        /// <summary>
        /// Saves the prefixes and setups, then builds each row in order. Levels counts levels created,
        /// renamed or moved; Skipped counts ticked disciplines whose view already exists or whose
        /// setup has no view type, and rows whose level is gone; Conflicts counts views whose title
        /// was taken and that got a numbered name instead.
        /// </summary>
        public static BuildReport BuildLevelsAndViews(Document document, List<LevelDefinition> rows, IReadOnlyDictionary<string, DisciplineSetup> setups)
        {
            int levels = 0, views = 0, skipped = 0, conflicts = 0;
            // The prefixes typed in the window reach ComposeViewTitle through the stored settings.
            SetupStore.SaveSettings(document, SetupStore.GetOverrides());
            SetupStore.SaveDisciplineSetups(document, setups);
            foreach (LevelDefinition row in rows)
            {
                double elevation = UnitUtils.ConvertToInternalUnits(row.ElevationMeters, UnitTypeId.Meters);
                Level level = row.ExistingLevelId == null ? Level.Create(document, elevation) : document.GetElement(row.ExistingLevelId) as Level;
                if (level == null)
                {
                    skipped++;
                    continue;
                }
                bool renamed = level.Name != row.Name;
                bool moved = Math.Abs(level.Elevation - elevation) > 1e-9;
                if (renamed)
                    level.Name = row.Name;
                if (moved)
                    level.Elevation = elevation;
                if (renamed || moved || row.ExistingLevelId == null)
                    levels++;

                List<ViewPlan> existing = PlansOn(document, level).ToList();
                // Views this builder made follow their level's new name; others keep theirs.
                if (renamed)
                {
                    foreach (ViewPlan view in existing)
                    {
                        if (disciplines.Any(d => d.Key == ViewNameStore.ReadViewName(view)) && NameView(document, view, level, ViewNameStore.ReadViewName(view)))
                            conflicts++;
                    }
                }

                foreach (var (key, discipline) in disciplines)
                {
                    if (Flag(key)?.GetValue(row) is not true)
                        continue;
                    if (existing.Any(v => DisciplineOf(v) == key)
                        || !setups.TryGetValue(key, out DisciplineSetup setup)
                        || document.GetElement(setup.ViewTypeId) is not ViewFamilyType)
                    {
                        skipped++;
                        continue;
                    }
                    ViewPlan view = ViewPlan.Create(document, setup.ViewTypeId, level.Id);
                    view.Discipline = discipline;
                    if (setup.TemplateId != ElementId.InvalidElementId)
                        view.ViewTemplateId = setup.TemplateId;
                    // Sub-discipline is a view parameter in Revit; a view without it keeps none.
                    Parameter subDiscipline = view.LookupParameter(StringTable.GetString304());
                    if (setup.SubDiscipline.Length > 0 && subDiscipline is { IsReadOnly: false })
                        subDiscipline.Set(setup.SubDiscipline);
                    ViewNameStore.StoreViewName(view, key);
                    if (NameView(document, view, level, key))
                        conflicts++;
                    views++;
                }
            }
            return new BuildReport(levels, views, skipped, conflicts);
        }

        /// <summary>
        /// Names the view from the discipline prefix and the level, numbered when another view holds
        /// the title, and keys it with the title. Returns true when the title was taken.
        /// </summary>
        private static bool NameView(Document document, View view, Level level, string key)
        {
            string title = SetupStore.ComposeViewTitle(document, view, level.Name, key, SetupStore.DescribeLevelElevation(document, level));
            string name = SetupStore.MakeUniqueViewName(document, view, title);
            view.Name = name;
            SetupStore.StoreViewKey(view, title);
            return name != title;
        }

        private static IEnumerable<ViewPlan> PlansOn(Document document, Level level) =>
            new FilteredElementCollector(document).OfClass(typeof(ViewPlan)).Cast<ViewPlan>()
                .Where(v => !v.IsTemplate && v.GenLevel?.Id == level.Id);

        /// <summary>
        /// The key stored when the view was built; else ceiling plans read as the last key and other
        /// plans as the first key of their view discipline.
        /// </summary>
        private static string DisciplineOf(View view)
        {
            string stored = ViewNameStore.ReadViewName(view);
            if (disciplines.Any(d => d.Key == stored))
                return stored;
            if (view.ViewType == ViewType.CeilingPlan)
                return disciplines[^1].Key;
            return disciplines.FirstOrDefault(d => d.Discipline == view.Discipline).Key ?? disciplines[0].Key;
        }

        private static PropertyInfo Flag(string key) => typeof(LevelDefinition).GetProperty(key);
    }
}
