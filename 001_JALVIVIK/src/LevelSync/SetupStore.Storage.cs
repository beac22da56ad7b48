/*
 * Maps each discipline to a title prefix and a default match text, and keeps per-discipline
 * settings, saved view setups and a per-view key in Revit extensible storage on the project
 * information element or on the view. Every loader starts from built-in defaults and overlays
 * whatever the stored entity holds, so a missing schema, entity or field simply leaves the
 * default. Every saver builds a fresh entity and replaces the stored one whole. ComposeViewTitle
 * and DescribeLevelElevation read the same stored settings to build text, and MakeUniqueViewName
 * checks a name against the document's other views. Savers change the model, so they need an open
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using App.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LevelSync
{
    internal static partial class SetupStore
    {
        /// <summary>
        /// Returns the default title prefix for a discipline. Guards are checked top to bottom and
        /// the first equal name wins, so an unknown or null discipline gets
        /// StringTable.GetString0(). The last known discipline maps to its own name. LoadSettings,
        /// SaveSettings and ComposeViewTitle use this as the fallback when nothing is
        /// stored.
        /// </summary>
        public static string DefaultPrefix(string discipline)
        {
            return discipline switch
            {
                _ when discipline == StringTable.GetString203() => StringTable.GetString473(),
                _ when discipline == StringTable.GetString206() => StringTable.GetString474(),
                _ when discipline == StringTable.GetString209() => StringTable.GetString475(),
                _ when discipline == StringTable.GetString477() => StringTable.GetString613(),
                _ when discipline == StringTable.GetString216() => StringTable.GetString614(),
                _ when discipline == StringTable.GetString220() => StringTable.GetString478(),
                _ when discipline == StringTable.GetString223() => StringTable.GetString479(),
                _ when discipline == StringTable.GetString480() => StringTable.GetString480(),
                _ => StringTable.GetString0()
            };
        }

        /// <summary>
        /// Returns the text IsMatch looks for in a candidate name. Unlike DefaultPrefix, an unknown
        /// discipline falls back to the first discipline's text rather than to
        /// StringTable.GetString0().
        /// </summary>
        public static string DefaultViewTypeName(string discipline)
        {
            return discipline switch
            {
                _ when discipline == StringTable.GetString203() => StringTable.GetString615(),
                _ when discipline == StringTable.GetString206() => StringTable.GetString616(),
                _ when discipline == StringTable.GetString209() => StringTable.GetString617(),
                _ when discipline == StringTable.GetString477() => StringTable.GetString618(),
                _ when discipline == StringTable.GetString216() => StringTable.GetString619(),
                _ when discipline == StringTable.GetString220() => StringTable.GetString620(),
                _ when discipline == StringTable.GetString223() => StringTable.GetString621(),
                _ when discipline == StringTable.GetString480() => StringTable.GetString622(),
                _ => StringTable.GetString615()
            };
        }

        public static bool IsMatch(string discipline, string candidate)
        {
            // The first discipline in the list accepts every candidate, so the lookup below is
            // skipped for it.
            if (discipline == StringTable.GetString203())
            {
                return true;
            }

            // Any other discipline matches when the candidate contains its default text, ignoring
            // case. For example, with default text "ab" the candidate "Xab-1" matches. candidate
            // must not be null, or Equals throws.
            string expected = DefaultViewTypeName(discipline);
            return candidate.Equals(expected, StringComparison.OrdinalIgnoreCase) || candidate.Contains(expected, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Shared by every caller for the life of the process. SetOverrides stores the passed
        /// reference, so later changes to that dictionary are seen through GetOverrides.
        /// </summary>
        private static IReadOnlyDictionary<string, string> overrides = new Dictionary<string, string>();

        public static IReadOnlyDictionary<string, string> GetOverrides()
        {
            return overrides;
        }

        public static void SetOverrides(IReadOnlyDictionary<string, string> value)
        {
            overrides = value;
        }

        public static Dictionary<string, string> LoadSettings(Document document)
        {
            // Starts from DefaultPrefix for all eight disciplines, so every key exists before
            // stored values are read over it.
            Dictionary<string, string> settings = disciplines.ToDictionary((string key) => key, DefaultPrefix);
            Schema schema = Schema.Lookup(settingsSchemaId);
            // When the current schema is registered, it alone decides. An invalid entity then
            // returns the defaults without falling back to the legacy schema.
            if (schema != null)
            {
                Entity entity = document.ProjectInformation.GetEntity(schema);
                if (entity.IsValid())
                {
                    foreach (string key in disciplines)
                    {
                        // ReadField keeps the default for any field that cannot be read.
                        settings[key] = ReadField(entity, schema, key, settings[key]);
                    }
                }

                return settings;
            }

            // The legacy schema is consulted only when the current one is not registered in this
            // session.
            Schema legacySchema = Schema.Lookup(legacySchemaId);
            if (legacySchema == null)
            {
                return settings;
            }

            Entity legacyEntity = document.ProjectInformation.GetEntity(legacySchema);
            if (!legacyEntity.IsValid())
            {
                return settings;
            }

            // The legacy layout covers six disciplines, so the fifth and eighth disciplines of the
            // full list keep their defaults on this path.
            string[] legacyKeys = new string[6]
            {
                StringTable.GetString203(),
                StringTable.GetString206(),
                StringTable.GetString209(),
                StringTable.GetString477(),
                StringTable.GetString220(),
                StringTable.GetString223()
            };
            foreach (string key in legacyKeys)
            {
                // In the legacy layout the second discipline was stored under the field name
                // StringTable.GetString604() rather than under its own name.
                settings[key] = ReadField(legacyEntity, legacySchema, key == StringTable.GetString206() ? StringTable.GetString604() : key, settings[key]);
            }

            // When the fifth discipline still holds its default but the fourth differs from
            // StringTable.GetString613(), the fifth is derived from the fourth. For example, a
            // stored fourth value P makes the fifth P followed by StringTable.GetString623().
            if (settings[StringTable.GetString216()] == DefaultPrefix(StringTable.GetString216()) && settings[StringTable.GetString477()] != StringTable.GetString613())
            {
                settings[StringTable.GetString216()] = settings[StringTable.GetString477()] + StringTable.GetString623();
            }

            return settings;
        }

        /// <summary>
        /// Writes the prefix for every discipline to the project information. On first use it
        /// registers the schema with one string field per discipline, plus a string field and a
        /// bool field that ComposeViewTitle reads as the separator and the suffix flag.
        /// </summary>
        public static void SaveSettings(Document document, IReadOnlyDictionary<string, string> settings)
        {
            Schema schema = Schema.Lookup(settingsSchemaId);
            if (schema == null)
            {
                SchemaBuilder schemaBuilder = new SchemaBuilder(settingsSchemaId);
                schemaBuilder.SetSchemaName(StringTable.GetString624());
                schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
                schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
                foreach (string key in disciplines)
                {
                    schemaBuilder.AddSimpleField(key, typeof(string));
                }

                schemaBuilder.AddSimpleField(StringTable.GetString625(), typeof(string));
                schemaBuilder.AddSimpleField(StringTable.GetString626(), typeof(bool));
                schema = schemaBuilder.Finish();
            }

            // The current entity is read first because the new entity replaces it whole; without
            // this read, the stored separator and flag would be lost.
            Entity existing = document.ProjectInformation.GetEntity(schema);
            Entity entity = new Entity(schema);
            foreach (string key in disciplines)
            {
                string value;
                // A discipline absent from settings is written with its DefaultPrefix default.
                entity.Set(schema.GetField(key), settings.TryGetValue(key, out value) ? value : DefaultPrefix(key));
            }

            // The separator and flag keep their stored values and are never taken from settings.
            // When there is no earlier entity, they get StringTable.GetString627() and false.
            entity.Set(schema.GetField(StringTable.GetString625()), existing.IsValid() ? ReadField(existing, schema, StringTable.GetString625(), StringTable.GetString627()) : StringTable.GetString627());
            entity.Set(schema.GetField(StringTable.GetString626()), existing.IsValid() && ReadField(existing, schema, StringTable.GetString626(), false));
            document.ProjectInformation.SetEntity(entity);
        }

        /// <summary>
        /// Returns one SavedSetup per discipline from the setups schema. The dictionary is empty
        /// when the schema is not registered or the project information has no entity for it. Each
        /// of the three parts is read from the discipline name plus a fixed suffix, and an
        /// unreadable field becomes StringTable.GetString0().
        /// </summary>
        public static Dictionary<string, JALVIVIK.LevelBuilder.SavedSetup> LoadSavedSetups(Document document)
        {
            Dictionary<string, JALVIVIK.LevelBuilder.SavedSetup> setups = new Dictionary<string, JALVIVIK.LevelBuilder.SavedSetup>();
            Schema schema = Schema.Lookup(setupsSchemaId);
            if (schema == null)
            {
                return setups;
            }

            Entity entity = document.ProjectInformation.GetEntity(schema);
            if (!entity.IsValid())
            {
                return setups;
            }

            foreach (string key in disciplines)
            {
                setups[key] = new JALVIVIK.LevelBuilder.SavedSetup(ReadField(entity, schema, key + StringTable.GetString628(), StringTable.GetString0()), ReadField(entity, schema, key + StringTable.GetString629(), StringTable.GetString0()), ReadField(entity, schema, key + StringTable.GetString630(), StringTable.GetString0()));
            }

            return setups;
        }

        /// <summary>
        /// Writes the view type name, template name and sub-discipline for every discipline, using
        /// the same field names LoadSavedSetups reads, and replaces any earlier entity.
        /// </summary>
        public static void SaveDisciplineSetups(Document document, IReadOnlyDictionary<string, JALVIVIK.LevelBuilder.DisciplineSetup> setups)
        {
            Schema schema = Schema.Lookup(setupsSchemaId);
            if (schema == null)
            {
                SchemaBuilder schemaBuilder = new SchemaBuilder(setupsSchemaId);
                schemaBuilder.SetSchemaName(StringTable.GetString631());
                schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
                schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
                foreach (string key in disciplines)
                {
                    schemaBuilder.AddSimpleField(key + StringTable.GetString628(), typeof(string));
                    schemaBuilder.AddSimpleField(key + StringTable.GetString629(), typeof(string));
                    schemaBuilder.AddSimpleField(key + StringTable.GetString630(), typeof(string));
                }

                schema = schemaBuilder.Finish();
            }

            Entity entity = new Entity(schema);
            foreach (string discipline in disciplines)
            {
                setups.TryGetValue(discipline, out var value);
                // Names are stored, not element ids. A discipline without a setup, or an id whose
                // element no longer exists, stores StringTable.GetString0().
                entity.Set(schema.GetField(discipline + StringTable.GetString628()), (value != null) ? (document.GetElement(value.ViewTypeId)?.Name ?? StringTable.GetString0()) : StringTable.GetString0());
                // An invalid template id is treated as no template and is never looked up.
                entity.Set(schema.GetField(discipline + StringTable.GetString629()), (value != null && value.TemplateId != ElementId.InvalidElementId) ? (document.GetElement(value.TemplateId)?.Name ?? StringTable.GetString0()) : StringTable.GetString0());
                entity.Set(schema.GetField(discipline + StringTable.GetString630()), value?.SubDiscipline ?? StringTable.GetString0());
            }

            document.ProjectInformation.SetEntity(entity);
        }

        /// <summary>
        /// Builds a view title from the discipline prefix and the name, joined by the separator,
        /// followed by the suffix unless the stored flag drops it. Prefix and separator come from
        /// stored settings when the settings entity exists, and otherwise from DefaultPrefix and
        /// StringTable.GetString627().
        /// </summary>
        public static string ComposeViewTitle(Document document, View view, string name, string discipline, string suffix)
        {
            string prefix = DefaultPrefix(discipline);
            string separator = StringTable.GetString627();
            Schema schema = Schema.Lookup(settingsSchemaId);
            if (schema != null)
            {
                Entity entity = document.ProjectInformation.GetEntity(schema);
                if (entity.IsValid())
                {
                    prefix = ReadField(entity, schema, discipline, prefix);
                    separator = ReadField(entity, schema, StringTable.GetString625(), separator);
                    bool dropSuffix = !ReadField(entity, schema, StringTable.GetString626(), false);
                    if (!dropSuffix)
                    {
                        dropSuffix = discipline == StringTable.GetString477() || discipline == StringTable.GetString216();
                    }

                    if (dropSuffix)
                    {
                        suffix = StringTable.GetString0();
                    }
                }
            }

            // Blank or null parts are dropped before joining, so no separator is left dangling.
            // For example, prefix "A", name "L1" and separator "-" give "A-L1", while a blank
            // prefix gives just "L1".
            string[] values = new string[2] { prefix, name };
            return string.Join(separator, values.Where((string value) => !string.IsNullOrWhiteSpace(value))) + suffix;
        }

        /// <summary>
        /// Returns the elevation text for a level. It returns StringTable.GetString0() instead when
        /// the elevation schema is not registered, the project information has no entity for it, or
        /// the enable field StringTable.GetString632() is false or unreadable.
        /// </summary>
        public static string DescribeLevelElevation(Document document, Level level)
        {
            Schema schema = Schema.Lookup(elevationSchemaId);
            if (schema == null)
            {
                return StringTable.GetString0();
            }

            Entity entity = document.ProjectInformation.GetEntity(schema);
            if (!entity.IsValid() || !ReadField(entity, schema, StringTable.GetString632(), false))
            {
                return StringTable.GetString0();
            }

            // The unit and the comma choice come from stored fields, with
            // StringTable.GetString633() and false as their defaults.
            string unit = ReadField(entity, schema, StringTable.GetString397(), StringTable.GetString633());
            bool useComma = ReadField(entity, schema, StringTable.GetString635(), false);
            // ProjectElevation is in Revit internal feet, so the conversion gives meters; for
            // example, 10 ft becomes 3.048 m.
            double meters = UnitUtils.ConvertFromInternalUnits(level.ProjectElevation, UnitTypeId.Meters);
            // A unit equal to StringTable.GetString636() scales meters by 1000, and one equal to
            // StringTable.GetString637() scales them by 100. Any other unit keeps meters, so 3.048
            // m becomes 3048, 304.8 or stays 3.048.
            double elevation = unit == StringTable.GetString636() ? meters * 1000.0 : unit == StringTable.GetString637() ? meters * 100.0 : meters;
            // The magnitude is formatted with invariant culture, using a stored digit count
            // (default 2) clamped to the range 0 through 3, so a stored 5 acts as 3. The sign is
            // added separately below.
            string formatted = Math.Abs(elevation).ToString($"{StringTable.GetString444()}{Math.Clamp(ReadField(entity, schema, StringTable.GetString634(), 2), 0, 3)}", CultureInfo.InvariantCulture);
            if (useComma)
            {
                // Invariant culture writes the decimal point as a dot, which this swaps for a
                // comma.
                formatted = formatted.Replace('.', ',');
            }
            // The sign token is StringTable.GetString640() only for a negative value, so zero
            // takes the same token as a positive value. The unit sits between
            // StringTable.GetString609() and StringTable.GetString641().
            return string.Format("{0}{1}{2}{3}{4}{5}", StringTable.GetString638(), (elevation < 0.0) ? StringTable.GetString640() : StringTable.GetString639(), formatted, StringTable.GetString609(), unit, StringTable.GetString641());
        }

        /// <summary>
        /// Returns name unchanged when no other view uses it, ignoring case. The view itself is
        /// excluded, so keeping its current name does not count as a clash.
        /// </summary>
        public static string MakeUniqueViewName(Document document, View view, string name)
        {
            HashSet<string> takenNames = new FilteredElementCollector(document).OfClass(typeof(View)).Cast<View>()
                .Where((View other) => other.Id != view.Id)
                .Select((View other) => other.Name)
                .ToHashSet(StringComparer.OrdinalIgnoreCase);
            if (!takenNames.Contains(name))
            {
                return name;
            }

            // Otherwise tries numbered variants from 2 upward. For example, if name and the
            // variant with 2 are both taken, the variant with 3 is returned.
            for (int k = 2; k < 1000; k++)
            {
                string candidate = $"{name}{StringTable.GetString638()}{k}{StringTable.GetString641()}";
                if (!takenNames.Contains(candidate))
                {
                    return candidate;
                }
            }

            // After 998 taken variants, appends StringTable.GetString609() and the first six
            // characters of a new GUID's text.
            return name + StringTable.GetString609() + Guid.NewGuid().ToString(StringTable.GetString642()).Substring(0, 6);
        }

        /// <summary>
        /// Stores key on the view under its own schema, registering that schema on first use. Each
        /// call replaces the view's earlier key entity, and ElementRenamer.RestoreNames clears it.
        /// </summary>
        public static void StoreViewKey(View view, string key)
        {
            Schema schema = Schema.Lookup(viewKeySchemaId);
            if (schema == null)
            {
                SchemaBuilder schemaBuilder = new SchemaBuilder(viewKeySchemaId);
                schemaBuilder.SetSchemaName(StringTable.GetString643());
                schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
                schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
                schemaBuilder.AddSimpleField(StringTable.GetString644(), typeof(string));
                schema = schemaBuilder.Finish();
            }

            Entity entity = new Entity(schema);
            entity.Set(schema.GetField(StringTable.GetString644()), key);
            view.SetEntity(entity);
        }

        /// <summary>
        /// Reads a field as T and returns fallback on any exception, such as a field missing from
        /// the schema or a type other than the stored one. This is what lets the loaders keep their
        /// defaults.
        /// </summary>
        private static T ReadField<T>(Entity entity, Schema schema, string fieldName, T fallback)
        {
            try
            {
                return entity.Get<T>(schema.GetField(fieldName));
            }
            catch
            {
                return fallback;
            }
        }
    }
}
