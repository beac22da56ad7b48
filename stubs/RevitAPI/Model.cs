// Stand-in for Autodesk's Revit API (RevitAPI.dll): a plain in-memory model written from this
// project's calls. Not the real API. This file holds the element store: ElementId, Element with its
// saved state, Document, and the JSON model file that SaveAs writes and OpenDocumentFile reads.
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Autodesk.Revit.DB.ExtensibleStorage;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("JALVIVIK.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RevitAPIUI")]

namespace Autodesk.Revit.DB;

[JsonConverter(typeof(ElementIdConverter))]
public sealed partial class ElementId : IEquatable<ElementId>
{
    /// <summary>
    /// Holds each element's state as a dictionary of named values in a Document, keyed and ordered
    /// by id, and writes or reads the whole model as one JSON text. That text is both the file
    /// SaveAs writes and the snapshot a transaction restores. Restore reuses the existing element
    /// objects, deleted ones included, so objects callers already hold stay live. Values read back
    /// from JSON stay as JsonElement until Get converts them to the type asked for. Adding, setting
    /// and deleting need an open transaction, except while a model is loading.
    /// </summary>
    public static readonly ElementId InvalidElementId = new(-1L);
    public ElementId(long id) => Value = id;
    public ElementId(BuiltInCategory category) => Value = (long)category;
    public long Value { get; }
    public bool Equals(ElementId? other) => other is not null && other.Value == Value;
    public override bool Equals(object? obj) => Equals(obj as ElementId);
    public override int GetHashCode() => Value.GetHashCode();
    public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    public static bool operator ==(ElementId? a, ElementId? b) => a is null ? b is null : a.Equals(b);
    public static bool operator !=(ElementId? a, ElementId? b) => !(a == b);
}

internal sealed class ElementIdConverter : JsonConverter<ElementId>
{
    public override ElementId Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => new(reader.GetInt64());
    public override void Write(Utf8JsonWriter writer, ElementId value, JsonSerializerOptions options) => writer.WriteNumberValue(value.Value);
}

/// <summary>Base of every model element. Its state is a bag of named values, which the model file and
/// the transaction snapshots save and restore as they are.</summary>
public partial class Element
{
    internal Dictionary<string, object?> Data = new();
    public Document Document { get; internal set; } = null!;
    public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
    public string UniqueId => Get<string>(nameof(UniqueId)) ?? "";
    public virtual string Name { get => Get<string>(nameof(Name)) ?? ""; set { OnNameChanging(value); Set(nameof(Name), value); } }

    /// <summary>Reads a saved value, converting what the model file gave back into T once.</summary>
    internal T? Get<T>(string key)
    {
        if (!Data.TryGetValue(key, out var value) || value is null) return default;
        if (value is T typed) return typed;
        var converted = value is JsonElement json ? json.Deserialize<T>(ModelFile.Options) : (T)Convert.ChangeType(value, typeof(T));
        Data[key] = converted;
        return converted;
    }

    internal void Set(string key, object? value)
    {
        Document?.AssertModifiable();
        Data[key] = value;
    }

    /// <summary>Elements that are deleted together with this one.</summary>
    internal virtual bool DependsOn(ElementId id) => false;

    internal virtual void OnNameChanging(string name) { }

    // ExtensibleStorage: one entity per schema, saved as field name -> value.
    internal Dictionary<string, Dictionary<string, object?>> Entities => Get<Dictionary<string, Dictionary<string, object?>>>(nameof(Entities))
        ?? (Dictionary<string, Dictionary<string, object?>>)(Data[nameof(Entities)] = new Dictionary<string, Dictionary<string, object?>>());

    public Entity GetEntity(Schema schema)
    {
        if (!Entities.TryGetValue(schema.GUID.ToString(), out var values)) return new Entity();
        return new Entity(schema, values);
    }

    public void SetEntity(Entity entity)
    {
        if (!entity.IsValid()) throw new ArgumentException("The entity is not valid.");
        Document?.AssertModifiable();
        Document?.RememberSchema(entity.Schema);
        Entities[entity.Schema.GUID.ToString()] = new Dictionary<string, object?>(entity.Values);
    }
}

public partial class ElementType : Element
{
}

public partial class ProjectInfo : Element
{
}

public partial class Document
{
    private readonly SortedDictionary<long, Element> _elements = new();
    // Deleted elements, so that a rollback brings back the same objects.
    private readonly Dictionary<long, Element> _deleted = new();
    private long _nextId = 1;
    internal int OpenTransactions;
    internal readonly Dictionary<Guid, Schema> Schemas = new();

    public Document(Autodesk.Revit.ApplicationServices.Application application, bool isFamily = false)
    {
        Application = application;
        IsFamilyDocument = isFamily;
        Title = isFamily ? "Family" : "Project";
        if (!isFamily) Add(new ProjectInfo { Data = { ["Name"] = "Project Information" } }, loading: true);
    }

    public Autodesk.Revit.ApplicationServices.Application Application { get; }
    public string Title { get; internal set; }
    public string PathName { get; internal set; } = "";
    public bool IsFamilyDocument { get; }
    public bool IsModifiable => OpenTransactions > 0;
    /// <summary>The length unit the model file set; metres unless it says otherwise.</summary>
    public string LengthUnit { get; set; } = UnitTypeId.Meters.TypeId;

    private ElementId _activeViewId = ElementId.InvalidElementId;
    /// <summary>The view the user works in: the one set last, else the model's first non-template view.</summary>
    public View ActiveView
    {
        get => GetElement(_activeViewId) as View ?? _elements.Values.OfType<View>().FirstOrDefault(v => !v.IsTemplate)!;
        set => _activeViewId = value.Id;
    }

    public ProjectInfo ProjectInformation => _elements.Values.OfType<ProjectInfo>().First();
    public Units GetUnits() => new(new ForgeTypeId(LengthUnit));

    internal IEnumerable<Element> AllElements => _elements.Values;
    internal bool Contains(ElementId id) => id != null && _elements.ContainsKey(id.Value);

    public Element? GetElement(ElementId id) => id != null && _elements.TryGetValue(id.Value, out var e) ? e : null;
    public Element? GetElement(string uniqueId) => _elements.Values.FirstOrDefault(e => e.UniqueId == uniqueId);

    internal void AssertModifiable()
    {
        if (!IsModifiable && !_loading)
            throw new Autodesk.Revit.Exceptions.ModificationOutsideTransactionException("Attempt to modify the model outside of transaction.");
    }

    private bool _loading;

    /// <summary>Adds an element to the model; a transaction must be open unless the model is loading.</summary>
    internal T Add<T>(T element, bool loading = false) where T : Element
    {
        if (!loading) AssertModifiable();
        element.Document = this;
        if (element.Id == ElementId.InvalidElementId) element.Id = new ElementId(_nextId);
        _nextId = Math.Max(_nextId, element.Id.Value + 1);
        if (!element.Data.ContainsKey(nameof(Element.UniqueId))) element.Data[nameof(Element.UniqueId)] = Guid.NewGuid().ToString() + "-" + element.Id.Value.ToString("x8");
        _elements[element.Id.Value] = element;
        return element;
    }

    public ICollection<ElementId> Delete(ElementId id) => Delete(new[] { id });

    /// <summary>Deletes the elements and everything that depends on them, and returns every id removed.</summary>
    public ICollection<ElementId> Delete(ICollection<ElementId> ids)
    {
        AssertModifiable();
        var removed = new List<ElementId>();
        var queue = new Queue<ElementId>(ids);
        while (queue.Count > 0)
        {
            var id = queue.Dequeue();
            if (!_elements.Remove(id.Value, out var element)) continue;
            _deleted[id.Value] = element;
            removed.Add(id);
            foreach (var dependent in _elements.Values.Where(e => e.DependsOn(id)).Select(e => e.Id).ToList())
                queue.Enqueue(dependent);
        }
        if (ids.Count > 0 && removed.Count == 0)
            throw new Autodesk.Revit.Exceptions.ArgumentException("The element does not exist in the document.");
        return removed;
    }

    /// <summary>
    /// This only checks for an open transaction. Revit also brings the model's geometry up to date,
    /// but here values are worked out when they are read.
    /// </summary>
    public void Regenerate() => AssertModifiable();

    internal void RememberSchema(Schema schema) => Schemas[schema.GUID] = schema;

    // Snapshots for transactions: the model file's text, restored into the same element objects.
    internal string Snapshot() => ModelFile.Write(this);
    internal void Restore(string snapshot)
    {
        var keep = new Dictionary<long, Element>(_deleted);
        foreach (var (id, element) in _elements) keep[id] = element;
        ModelFile.Read(this, snapshot, keep);
    }

    internal void Load(Action load)
    {
        _loading = true;
        try { _elements.Clear(); load(); }
        finally { _loading = false; }
    }

    public bool SaveAs(string path) { SaveAs(path, null); return true; }
    public void SaveAs(string path, SaveAsOptions? options)
    {
        // With no options given, the stub overwrites an existing file. Revit's options default to
        // not overwriting, so there the same call fails. The stub also writes the JSON model text
        // rather than a Revit file.
        if (File.Exists(path) && options?.OverwriteExistingFile == false)
            throw new Autodesk.Revit.Exceptions.InvalidOperationException("The file already exists.");
        if (IsModifiable) throw new Autodesk.Revit.Exceptions.InvalidOperationException("A transaction is open.");
        File.WriteAllText(path, ModelFile.Write(this));
        PathName = path;
        Title = Path.GetFileNameWithoutExtension(path);
    }

    public bool Close(bool saveModified) { if (saveModified && PathName != "") SaveAs(PathName); return true; }
}

/// <summary>What a pick returns: the element, and for a face or point pick the point picked.</summary>
public partial class Reference
{
    internal Reference(Element element, XYZ? point) { Element = element; GlobalPoint = point; }
    internal Element Element { get; }
    public ElementId ElementId => Element.Id;
    public XYZ? GlobalPoint { get; }
}

public partial class SaveAsOptions
{
    public bool OverwriteExistingFile { get; set; }
}

/// <summary>The model file: one JSON object with the length unit, the schemas, and the elements,
/// each element written as its kind, its id and its saved values.</summary>
internal static class ModelFile
{
    internal static readonly JsonSerializerOptions Options = new() { WriteIndented = true, Converters = { new JsonStringEnumConverter() } };

    internal static string Write(Document doc)
    {
        var root = new JsonObject
        {
            ["Title"] = doc.Title,
            ["LengthUnit"] = doc.LengthUnit,
            ["Family"] = doc.IsFamilyDocument,
            ["Schemas"] = JsonSerializer.SerializeToNode(doc.Schemas.Values.Select(s => s.ToData()).ToList(), Options),
        };
        var elements = new JsonArray();
        foreach (var e in doc.AllElements)
        {
            var node = new JsonObject { ["Kind"] = e.GetType().Name, ["Id"] = e.Id.Value };
            foreach (var (key, value) in e.Data)
                node[key] = JsonSerializer.SerializeToNode(value, value?.GetType() ?? typeof(object), Options);
            elements.Add(node);
        }
        root["Elements"] = elements;
        return root.ToJsonString(Options);
    }

    internal static Document Open(Autodesk.Revit.ApplicationServices.Application app, string path)
    {
        var text = File.ReadAllText(path);
        using var json = JsonDocument.Parse(text);
        var doc = new Document(app, json.RootElement.TryGetProperty("Family", out var family) && family.GetBoolean())
        {
            PathName = Path.GetFullPath(path),
            Title = Path.GetFileNameWithoutExtension(path),
        };
        Read(doc, text);
        return doc;
    }

    private static readonly Dictionary<string, Type> Kinds = typeof(Element).Assembly.GetTypes()
        .Where(t => typeof(Element).IsAssignableFrom(t) && !t.IsAbstract).ToDictionary(t => t.Name);

    internal static void Read(Document doc, string text, Dictionary<long, Element>? reuse = null)
    {
        using var json = JsonDocument.Parse(text);
        var root = json.RootElement;
        doc.Load(() =>
        {
            if (root.TryGetProperty("LengthUnit", out var unit)) doc.LengthUnit = unit.GetString()!;
            if (root.TryGetProperty("Title", out var title) && doc.PathName == "") doc.Title = title.GetString()!;
            if (root.TryGetProperty("Schemas", out var schemas))
                foreach (var s in schemas.Deserialize<List<SchemaData>>(Options)!)
                    doc.RememberSchema(Schema.FromData(s));
            foreach (var item in root.GetProperty("Elements").EnumerateArray())
            {
                var kind = item.GetProperty("Kind").GetString()!;
                var id = item.GetProperty("Id").GetInt64();
                Element element = reuse != null && reuse.TryGetValue(id, out var existing) && existing.GetType().Name == kind
                    ? existing
                    : (Element)Activator.CreateInstance(Kinds[kind], nonPublic: true)!;
                element.Id = new ElementId(id);
                element.Data = new Dictionary<string, object?>();
                foreach (var property in item.EnumerateObject())
                    if (property.Name != "Kind" && property.Name != "Id")
                        element.Data[property.Name] = property.Value.Clone();
                doc.Add(element, loading: true);
            }
        });
    }
}
