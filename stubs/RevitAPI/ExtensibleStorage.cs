// Stand-in for Autodesk's Revit API (RevitAPI.dll): ExtensibleStorage. Not the real API. Schemas live
// in a process-wide registry; entities are saved on their element as field name -> value.
using System.Text.Json;

namespace Autodesk.Revit.DB.ExtensibleStorage;

public enum AccessLevel { Public, Application, Vendor }

public sealed partial class Field
{
    internal Field(Schema schema, string name, Type valueType, Type? keyType, bool isMap)
    {
        Schema = schema; FieldName = name; ValueType = valueType; KeyType = keyType; IsMap = isMap;
    }
    public Schema Schema { get; }
    public string FieldName { get; }
    public Type ValueType { get; }
    public Type? KeyType { get; }
    internal bool IsMap { get; }
    internal Type StoredType => IsMap ? typeof(IDictionary<,>).MakeGenericType(KeyType!, ValueType) : ValueType;
}

public sealed partial class FieldBuilder
{
    internal FieldBuilder() { }
}

internal sealed record SchemaData(Guid Guid, string Name, List<FieldData> Fields);
internal sealed record FieldData(string Name, string ValueType, string? KeyType);

public sealed partial class Schema
{
    private static readonly Dictionary<Guid, Schema> Registry = new();
    private readonly List<Field> _fields = new();

    internal Schema(Guid guid, string name) { GUID = guid; SchemaName = name; }
    public Guid GUID { get; }
    public string SchemaName { get; }

    public static Schema? Lookup(Guid guid)
    {
        lock (Registry) return Registry.TryGetValue(guid, out var s) ? s : null;
    }

    public Field? GetField(string name) => _fields.FirstOrDefault(f => f.FieldName == name);

    internal Field AddField(string name, Type valueType, Type? keyType, bool isMap)
    {
        if (!SchemaBuilder.ValidName(name)) throw new Autodesk.Revit.Exceptions.ArgumentException("The field name is not a valid identifier: " + name);
        if (GetField(name) != null) throw new Autodesk.Revit.Exceptions.ArgumentException("The field name is already used: " + name);
        var field = new Field(this, name, valueType, keyType, isMap);
        _fields.Add(field);
        return field;
    }

    internal static Schema Register(Schema schema)
    {
        lock (Registry)
        {
            if (Registry.TryGetValue(schema.GUID, out var existing)) return existing;
            Registry[schema.GUID] = schema;
            return schema;
        }
    }

    internal SchemaData ToData() => new(GUID, SchemaName, _fields.Select(f => new FieldData(f.FieldName, f.ValueType.FullName!, f.KeyType?.FullName)).ToList());

    /// <summary>A schema read from a model file joins the registry unless one with its GUID is there.</summary>
    internal static Schema FromData(SchemaData data)
    {
        var existing = Lookup(data.Guid);
        if (existing != null) return existing;
        var schema = new Schema(data.Guid, data.Name);
        foreach (var f in data.Fields)
            schema.AddField(f.Name, ResolveType(f.ValueType), f.KeyType == null ? null : ResolveType(f.KeyType), f.KeyType != null);
        return Register(schema);
    }

    private static Type ResolveType(string name) => Type.GetType(name) ?? typeof(Element).Assembly.GetType(name)!;
}

public sealed partial class SchemaBuilder
{
    private readonly Guid _guid;
    private Schema? _named;
    private bool _finished;

    public SchemaBuilder(Guid guid) => _guid = guid;

    internal static bool ValidName(string name) => name.Length > 0 && (char.IsLetter(name[0]) || name[0] == '_') && name.All(c => char.IsLetterOrDigit(c) || c == '_');

    public SchemaBuilder SetSchemaName(string name)
    {
        if (!ValidName(name)) throw new Autodesk.Revit.Exceptions.ArgumentException("The schema name is not a valid identifier: " + name);
        _named = new Schema(_guid, name);
        return this;
    }

    private Schema Target => _named ?? throw new Autodesk.Revit.Exceptions.InvalidOperationException("The schema name is not set.");

    /// <summary>
    /// Access levels are ignored, so any caller can read and write entities of any schema, unlike
    /// Revit, which enforces the read and write access levels.
    /// </summary>
    public SchemaBuilder SetReadAccessLevel(AccessLevel level) => this;
    public SchemaBuilder SetWriteAccessLevel(AccessLevel level) => this;

    /// <summary>
    /// Any Type is accepted, and double or XYZ fields need no spec here, unlike Revit, which
    /// rejects types outside its supported set and requires a spec for such fields.
    /// </summary>
    public FieldBuilder AddSimpleField(string name, Type type) { Target.AddField(name, type, null, false); return new FieldBuilder(); }
    public FieldBuilder AddMapField(string name, Type keyType, Type valueType) { Target.AddField(name, valueType, keyType, true); return new FieldBuilder(); }

    public Schema Finish()
    {
        if (_finished) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The schema is already finished.");
        _finished = true;
        return Schema.Register(Target);
    }
}

public sealed partial class Entity
{
    internal readonly Dictionary<string, object?> Values;

    public Entity() { Values = new(); }
    public Entity(Schema schema) { Schema = schema; Values = new(); }
    internal Entity(Schema schema, Dictionary<string, object?> values) { Schema = schema; Values = new(values); }

    public Schema Schema { get; } = null!;
    public bool IsValid() => Schema != null;

    public T Get<T>(Field field) => Get<T>(field.FieldName);

    public T Get<T>(string fieldName)
    {
        var field = CheckField(fieldName, typeof(T));
        if (!Values.TryGetValue(fieldName, out var value) || value is null)
            return field.IsMap ? (T)(object)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(field.KeyType!, field.ValueType))! : Default<T>();
        if (value is JsonElement json) value = Values[fieldName] = json.Deserialize(field.StoredType, ModelFile.Options);
        return (T)value!;
    }

    public void Set<T>(Field field, T value) => Set(field.FieldName, value);

    public void Set<T>(string fieldName, T value)
    {
        var field = CheckField(fieldName, typeof(T));
        Values[fieldName] = field.IsMap && value is System.Collections.IDictionary map
            ? Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(field.KeyType!, field.ValueType), map)
            : value;
    }

    private Field CheckField(string name, Type requested)
    {
        if (Schema == null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The entity is not valid.");
        var field = Schema.GetField(name) ?? throw new Autodesk.Revit.Exceptions.ArgumentException("The schema has no field " + name + ".");
        if (!requested.IsAssignableFrom(field.StoredType) && !field.StoredType.IsAssignableFrom(requested))
            throw new Autodesk.Revit.Exceptions.ArgumentException("The field " + name + " does not hold " + requested.Name + ".");
        return field;
    }

    private static T Default<T>() => typeof(T) == typeof(string) ? (T)(object)"" : typeof(T) == typeof(ElementId) ? (T)(object)ElementId.InvalidElementId : default!;
}
