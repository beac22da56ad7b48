/*
 * Collects model elements for a scope, offers their categories and parameters as choices, and
 * turns each element into a quantity row. Elements feeds both Categories and the caller's element
 * list; Parameters builds ParameterChoice keys from AddParameters and Stable, and Rows hands those
 * keys back to ResolveParameter. Those key formats must stay in step, or selected parameters
 * resolve to null and show the placeholder text. Rows also measures each element and copies saved
 * pricing data across by UniqueId.
 */
using System.Globalization;
using App.Resources;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Options;

namespace JALVIVIK.Quantify;

public static partial class DataService
{
    public static List<Element> Elements(UIDocument ui, DataScope scope, IEnumerable<ElementId>? categoryIds = null)
    {
        Document doc = ui.Document;
        IEnumerable<Element> source;
        if (scope == DataScope.Selection)
        {
            // Selected ids can point to elements that no longer resolve, so null results are
            // dropped before the category filter runs.
            source = ui.Selection.GetElementIds().Select(doc.GetElement).Where(e => e is not null);
        }
        else
        {
            FilteredElementCollector collector = scope == DataScope.ActiveView
                ? new FilteredElementCollector(doc, doc.ActiveView.Id)
                : new FilteredElementCollector(doc);
            // Element types are excluded, so only placed instances are counted, whatever the
            // scope.
            source = collector.WhereElementIsNotElementType().ToElements();
        }

        // An empty or null category list means no filtering, so every model-category element
        // passes.
        HashSet<long> categories = (categoryIds ?? []).Select(id => id.Value).ToHashSet();
        return source
            .Where(e => e.Category is { CategoryType: CategoryType.Model } && (categories.Count == 0 || categories.Contains(e.Category.Id.Value)))
            .ToList();
    }

    /// <summary>
    /// Grouping is by category id, not name, so two categories with the same name stay separate
    /// rows; Count is the number of elements in that scope.
    /// </summary>
    public static List<CategoryChoice> Categories(UIDocument ui, DataScope scope) => Elements(ui, scope)
        .Where(e => e.Category is not null)
        .GroupBy(e => e.Category.Id.Value)
        .Select(g => new CategoryChoice { Id = g.First().Category.Id, Name = g.First().Category.Name, Count = g.Count() })
        .OrderBy(x => x.Name)
        .ToList();

    public static List<ParameterChoice> Parameters(IEnumerable<Element> elements)
    {
        Dictionary<string, (string Name, bool Type)> map = new(StringComparer.OrdinalIgnoreCase);
        HashSet<long> typeIds = new();
        foreach (Element element in elements)
        {
            AddParameters(element, false, map);
            ElementId typeId = element.GetTypeId();
            // typeIds makes sure each shared type's parameters are gathered only once, even when
            // many instances use that type.
            if (typeId != ElementId.InvalidElementId && typeIds.Add(typeId.Value) && element.Document.GetElement(typeId) is ElementType type)
                AddParameters(type, true, map);
        }

        // Labels join the parameter name with a localized instance or type marker; ThenBy on the
        // key keeps the numbering of equal labels stable between runs.
        List<(string Key, string Label)> rows = map
            .Select(x => (x.Key, Label: x.Value.Name + StringTable.CachedString768() + Scope(x.Value.Type)))
            .OrderBy(x => x.Label, StringComparer.CurrentCultureIgnoreCase)
            .ThenBy(x => x.Key)
            .ToList();

        List<ParameterChoice> result = new();
        foreach (var group in rows.GroupBy(x => x.Label, StringComparer.CurrentCultureIgnoreCase))
        {
            var items = group.ToList();
            for (int i = 0; i < items.Count; i++)
            {
                // Labels that clash get a 1-based counter, so three rows labelled the same become
                // numbers 1, 2 and 3 in key order; a unique label is left as it is.
                string name = items.Count == 1 ? items[i].Label : $"{items[i].Label}{StringTable.CachedString469()}{i + 1}{StringTable.CachedString470()}";
                result.Add(new ParameterChoice { Key = items[i].Key, Name = name, Selected = false });
            }
        }
        return result;
    }

    public static List<QuantRow> Rows(Document doc, IEnumerable<Element> elements, IEnumerable<ParameterChoice> parameters, IReadOnlyDictionary<string, BusinessData>? previous = null)
    {
        List<ParameterChoice> selected = parameters.Where(p => p.Selected).ToList();
        List<QuantRow> result = new();
        foreach (Element element in elements)
        {
            ElementType? type = doc.GetElement(element.GetTypeId()) as ElementType;
            var quantity = Measure(element);
            Dictionary<string, string> values = new(StringComparer.OrdinalIgnoreCase);
            foreach (ParameterChoice p in selected)
                values[p.Key] = Display(ResolveParameter(element, type, p.Key), doc);
            QuantRow row = new()
            {
                UniqueId = element.UniqueId,
                ElementId = element.Id.Value,
                Document = doc.Title,
                Category = element.Category?.Name ?? StringTable.Text3(),
                Family = type?.FamilyName ?? StringTable.Text3(),
                Type = type?.Name ?? StringTable.Text3(),
                Level = Level(doc, element),
                Mark = Display(element.get_Parameter(BuiltInParameter.ALL_MODEL_MARK), doc),
                Quantity = quantity.Display,
                QuantityUnit = quantity.Unit,
                Parameters = values,
                Unit = quantity.Unit,
                ItemName = type?.Name ?? element.Name
            };
            // Saved data overrides ItemName and Unit, but Quantity and QuantityUnit always come
            // from the fresh measurement.
            if (previous is not null && previous.TryGetValue(row.UniqueId, out BusinessData? saved))
            {
                row.CostCode = saved.CostCode;
                row.ItemName = saved.ItemName;
                row.Unit = saved.Unit;
                row.UnitPrice = saved.UnitPrice;
                row.WastePercent = saved.WastePercent;
                row.Supplier = saved.Supplier;
                row.Status = saved.Status;
                row.Notes = saved.Notes;
            }
            result.Add(row);
        }
        return result;
    }

    private static string Scope(bool type) => LicenseCheck.LanguageSettings.CurrentLanguageCode() == StringTable.Text73() ? type ? StringTable.CachedString480() : StringTable.CachedString479() : LicenseCheck.LanguageSettings.CurrentLanguageCode() == StringTable.Text40() ? type ? StringTable.CachedString482() : StringTable.CachedString481() : type ? StringTable.CachedString484() : StringTable.CachedString483();

    /// <summary>
    /// The first parameter seen for a key wins, so a name found later under the same key is
    /// ignored.
    /// </summary>
    private static void AddParameters(Element element, bool type, IDictionary<string, (string Name, bool Type)> map)
    {
        foreach (Parameter p in element.Parameters)
        {
            if (p.Definition is null) continue;
            string key = (type ? StringTable.CachedString472() : StringTable.CachedString471()) + Stable(p);
            if (!map.ContainsKey(key)) map[key] = (p.Definition.Name, type);
        }
    }

    private static string Stable(Parameter p)
    {
        // Reading the GUID is wrapped because it can throw, and any failure falls through to the
        // definition-based key.
        try { if (p.IsShared) return StringTable.CachedString473() + p.GUID.ToString(StringTable.CachedString474()); } catch { }
        // Built-in parameters have negative ids, so they get a different prefix from project
        // parameters with positive ids.
        if (p.Definition is InternalDefinition definition) { long value = definition.Id.Value; return (value < 0 ? StringTable.CachedString476() : StringTable.CachedString475()) + value; }
        return StringTable.CachedString477() + p.Definition?.Name;
    }

    private static Parameter? ResolveParameter(Element element, ElementType? type, string key)
    {
        int pipe = key.IndexOf('|');
        // Only text before the first pipe picks the owner; a key with no pipe, or one starting
        // with a pipe, reads from the instance.
        Element? owner = pipe > 0 && key.Substring(0, pipe).Equals(StringTable.CachedString478(), StringComparison.OrdinalIgnoreCase) ? type : element;
        if (owner is null) return null;
        string id = pipe >= 0 ? key[(pipe + 1)..] : key;
        // Shared keys are looked up directly by GUID after skipping the five-character prefix;
        // otherwise every parameter's Stable key is compared.
        if (id.StartsWith(StringTable.CachedString473(), StringComparison.OrdinalIgnoreCase) && Guid.TryParse(id[5..], out Guid guid)) return owner.get_Parameter(guid);
        foreach (Parameter p in owner.Parameters)
            if (Stable(p).Equals(id, StringComparison.OrdinalIgnoreCase)) return p;
        // The last fallback looks the parameter up by name and takes the first match, which helps
        // when the same name exists more than once.
        return id.StartsWith(StringTable.CachedString477(), StringComparison.OrdinalIgnoreCase) ? owner.GetParameters(id[5..]).FirstOrDefault() : null;
    }

    private static string Display(Parameter? parameter, Document doc)
    {
        // Missing parameters, parameters with no value and any exception all give the same
        // placeholder text, so a row never fails on one bad value.
        if (parameter is null || !parameter.HasValue) return StringTable.Text3();
        try
        {
            string? value = parameter.AsValueString();
            // When there is no formatted value, raw storage is used; doubles are written in
            // invariant culture and in internal units.
            if (value is null) value = parameter.StorageType switch
            {
                StorageType.String => parameter.AsString() ?? StringTable.Text3(),
                StorageType.Integer => parameter.AsInteger().ToString(),
                StorageType.Double => parameter.AsDouble().ToString(CultureInfo.InvariantCulture),
                StorageType.ElementId => doc.GetElement(parameter.AsElementId())?.Name ?? parameter.AsElementId().Value.ToString(),
                _ => StringTable.Text3()
            };
            return value;
        }
        catch { return StringTable.Text3(); }
    }

    private static (double Display, string Unit) Measure(Element e)
    {
        // Every unit mode except Tertiary converts to metric; Tertiary keeps Revit's internal
        // feet-based values.
        bool metric = (Mode)LicenseCheck.UnitFormatter.GetLengthUnit(e.Document) != Mode.Tertiary;
        Parameter? p = e.get_Parameter(BuiltInParameter.HOST_VOLUME_COMPUTED);
        // Checks run in order volume, area, length parameter, location curve, and the first
        // positive value wins; for example, 35.3147 internal cubic feet becomes about 1.0 cubic
        // meter.
        if (p?.HasValue == true && p.AsDouble() > 0) return metric ? (UnitUtils.ConvertFromInternalUnits(p.AsDouble(), UnitTypeId.CubicMeters), StringTable.CachedString485()) : (p.AsDouble(), StringTable.CachedString486());
        p = e.get_Parameter(BuiltInParameter.HOST_AREA_COMPUTED);
        if (p?.HasValue == true && p.AsDouble() > 0) return metric ? (UnitUtils.ConvertFromInternalUnits(p.AsDouble(), UnitTypeId.SquareMeters), StringTable.CachedString487()) : (p.AsDouble(), StringTable.CachedString488());
        p = e.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH);
        if (p?.HasValue == true && p.AsDouble() > 0) return metric ? (UnitUtils.ConvertFromInternalUnits(p.AsDouble(), UnitTypeId.Meters), StringTable.CachedString489()) : (p.AsDouble(), StringTable.CachedString490());
        if (e.Location is LocationCurve curve)
            return metric ? (UnitUtils.ConvertFromInternalUnits(curve.Curve.Length, UnitTypeId.Meters), StringTable.CachedString489()) : (curve.Curve.Length, StringTable.CachedString490());
        // Elements with no measurable size count as 1 each, with a count unit picked by the
        // current language.
        return (1, LicenseCheck.LanguageSettings.CurrentLanguageCode() == StringTable.Text73() ? StringTable.CachedString493() : LicenseCheck.LanguageSettings.CurrentLanguageCode() == StringTable.Text40() ? StringTable.CachedString492() : StringTable.CachedString491());
    }
}
