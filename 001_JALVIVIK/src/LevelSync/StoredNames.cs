/*
 * Reads and writes a stored name on views, and counts and restores names stored on levels and plan
 * views under two other schemas. ViewNameStore keeps one string field per view. ElementRenamer
 * scans the document, renames each element that holds a non-blank stored name, then clears the
 * stored value so a second run finds nothing to restore. RestoreNames changes the model and needs
 * an open transaction.
 */
using System;
using System.Linq;
using App.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LevelSync
{
    internal static class ViewNameStore
    {
        private static readonly Guid schemaId = new Guid(StringTable.GetString656());

        /// <summary>
        /// Returns the stored name, or null when the schema is not registered, the view has no
        /// entity, the value is blank or any read throws. Callers therefore never receive a blank
        /// string.
        /// </summary>
        public static string ReadViewName(View view)
        {
            Schema schema = Schema.Lookup(schemaId);
            if (schema == null)
            {
                return null;
            }

            try
            {
                Entity entity = view.GetEntity(schema);
                if (!entity.IsValid())
                {
                    return null;
                }

                string value = entity.Get<string>(schema.GetField(StringTable.GetString654()));
                return string.IsNullOrWhiteSpace(value) ? null : value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Registers the schema on first use with a single string field, then replaces whatever
        /// entity the view held for it.
        /// </summary>
        public static void StoreViewName(View view, string name)
        {
            Schema schema = Schema.Lookup(schemaId);
            if (schema == null)
            {
                SchemaBuilder schemaBuilder = new SchemaBuilder(schemaId);
                schemaBuilder.SetSchemaName(StringTable.GetString655());
                schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
                schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
                schemaBuilder.AddSimpleField(StringTable.GetString654(), typeof(string));
                schema = schemaBuilder.Finish();
            }

            Entity entity = new Entity(schema);
            entity.Set(schema.GetField(StringTable.GetString654()), name);
            view.SetEntity(entity);
        }
    }

    internal static class ElementRenamer
    {
        private static readonly Guid levelNameSchemaId = new Guid(StringTable.GetString659());

        private static readonly Guid viewNameSchemaId = new Guid(StringTable.GetString660());

        /// <summary>
        /// This is the same identifier SetupStore uses for the key written by StoreViewKey.
        /// </summary>
        private static readonly Guid viewKeySchemaId = new Guid(StringTable.GetString649());

        /// <summary>
        /// Returns the number of levels and the number of plan views that currently hold a
        /// non-blank stored name.
        /// </summary>
        public static (int Levels, int Views) CountStoredNames(Document document)
        {
            return (CountElements(document, typeof(Level), levelNameSchemaId, StringTable.GetString657()), CountElements(document, typeof(ViewPlan), viewNameSchemaId, StringTable.GetString658()));
        }

        private static int CountElements(Document document, Type elementType, Guid id, string fieldName)
        {
            Schema schema = Schema.Lookup(id);
            // A schema that is not registered in this session cannot be held by any element, so
            // the count is zero without scanning.
            if (schema == null)
            {
                return 0;
            }

            return new FilteredElementCollector(document).OfClass(elementType).Count((Element element) => !string.IsNullOrWhiteSpace(ReadStoredName(element, schema, fieldName)));
        }

        /// <summary>
        /// Renames levels first, then plan views. It returns the levels renamed, the views renamed,
        /// and the elements whose rename or clear threw.
        /// </summary>
        public static (int Levels, int Views, int Failed) RestoreNames(Document document)
        {
            int levels = 0;
            int views = 0;
            int failed = 0;
            Schema schema = Schema.Lookup(levelNameSchemaId);
            if (schema != null)
            {
                foreach (Level level in new FilteredElementCollector(document).OfClass(typeof(Level)).Cast<Level>())
                {
                    string storedName = ReadStoredName(level, schema, StringTable.GetString657());
                    if (string.IsNullOrWhiteSpace(storedName))
                    {
                        continue;
                    }

                    try
                    {
                        // Renaming before clearing means a rename that throws leaves the stored
                        // name in place for a later run. If the rename succeeds but the clear
                        // throws, the element is renamed yet still counted as failed.
                        level.Name = storedName;
                        ClearStoredName(level, schema, StringTable.GetString657());
                        levels++;
                    }
                    catch
                    {
                        failed++;
                    }
                }
            }

            Schema viewSchema = Schema.Lookup(viewNameSchemaId);
            if (viewSchema != null)
            {
                foreach (ViewPlan view in new FilteredElementCollector(document).OfClass(typeof(ViewPlan)).Cast<ViewPlan>())
                {
                    string storedName = ReadStoredName(view, viewSchema, StringTable.GetString658());
                    if (string.IsNullOrWhiteSpace(storedName))
                    {
                        continue;
                    }

                    try
                    {
                        view.Name = storedName;
                        ClearStoredName(view, viewSchema, StringTable.GetString658());
                        // Restoring a view's name also clears the key that SetupStore.StoreViewKey
                        // wrote, when that schema is registered.
                        Schema keySchema = Schema.Lookup(viewKeySchemaId);
                        if (keySchema != null)
                        {
                            ClearStoredName(view, keySchema, StringTable.GetString644());
                        }

                        views++;
                    }
                    catch
                    {
                        failed++;
                    }
                }
            }

            return (levels, views, failed);
        }

        /// <summary>
        /// Returns null for an element without an entity under schema, or when the read throws;
        /// CountElements and RestoreNames both treat that as nothing stored.
        /// </summary>
        private static string ReadStoredName(Element element, Schema schema, string fieldName)
        {
            try
            {
                Entity entity = element.GetEntity(schema);
                return entity.IsValid() ? entity.Get<string>(schema.GetField(fieldName)) : null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Overwrites rather than deletes: a fresh entity holding StringTable.GetString0() replaces
        /// the element's entity for this schema, which drops every other field in it.
        /// </summary>
        private static void ClearStoredName(Element element, Schema schema, string fieldName)
        {
            Entity entity = new Entity(schema);
            entity.Set(schema.GetField(fieldName), StringTable.GetString0());
            element.SetEntity(entity);
        }
    }
}
