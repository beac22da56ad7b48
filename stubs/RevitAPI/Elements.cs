// Stand-in for Autodesk's Revit API (RevitAPI.dll): categories, parameters, levels, views, links,
// geometry basics and units. Not the real API; only what this project calls, doing the bookkeeping
// that its callers rely on.
namespace Autodesk.Revit.DB;

public enum BuiltInCategory : long
{
    INVALID = -1,
    OST_Levels = -2000240,
    OST_Views = -2000279,
    OST_Rooms = -2000160,
    OST_Walls = -2000011,
    OST_Floors = -2000032,
    OST_Doors = -2000023,
    OST_Windows = -2000014,
    OST_GenericModel = -2000151,
    OST_RvtLinks = -2001352,
    OST_ProjectInformation = -2003101,
    OST_Materials = -2000700,
}

public enum CategoryType { Invalid, Model, Annotation, Internal, AnalyticalModel }

public sealed partial class Category
{
    internal Category(BuiltInCategory category)
    {
        BuiltInCategory = category;
        Id = new ElementId(category);
        // The name is the enum name with "OST_" stripped, so OST_GenericModel gives "GenericModel"
        // and OST_RvtLinks gives "RvtLinks", unlike Revit, which gives the localized display name
        // such as "Generic Models".
        Name = category.ToString().Replace("OST_", "");
    }

    public ElementId Id { get; }
    public string Name { get; }
    public BuiltInCategory BuiltInCategory { get; }
    public CategoryType CategoryType => BuiltInCategory is BuiltInCategory.OST_Levels or BuiltInCategory.OST_Views or BuiltInCategory.OST_ProjectInformation or BuiltInCategory.OST_Materials
        ? CategoryType.Internal : CategoryType.Model;
    public override bool Equals(object? obj) => obj is Category c && c.Id == Id;
    public override int GetHashCode() => Id.GetHashCode();
}

public partial class Element
{
    public Category? Category => Get<long?>(nameof(Category)) is long c ? new Category((BuiltInCategory)c) : null;
    internal void SetCategory(BuiltInCategory category) => Data[nameof(Category)] = (long)category;
    public ElementId OwnerViewId => Get<ElementId>(nameof(OwnerViewId)) ?? ElementId.InvalidElementId;
    public ElementId LevelId { get => Get<ElementId>(nameof(LevelId)) ?? ElementId.InvalidElementId; internal set => Set(nameof(LevelId), value); }
    public ElementId GetTypeId() => Get<ElementId>("TypeId") ?? ElementId.InvalidElementId;
    internal void SetTypeId(ElementId id) => Set("TypeId", id);

    // Parameters: saved as records on the element.
    internal List<ParameterRecord> ParameterRecords => Get<List<ParameterRecord>>("Parameters")
        ?? (List<ParameterRecord>)(Data["Parameters"] = new List<ParameterRecord>());

    /// <summary>Adds a parameter to this element (the model file or a test sets them up).</summary>
    internal Parameter AddParameter(string name, StorageType storage, object? value = null, BuiltInParameter builtIn = BuiltInParameter.INVALID, Guid? guid = null, bool readOnly = false, string? spec = null)
    {
        var record = new ParameterRecord { Name = name, StorageType = storage, BuiltIn = (long)builtIn, Guid = guid, ReadOnly = readOnly, Spec = spec };
        ParameterRecords.Add(record);
        var parameter = new Parameter(this, record);
        if (value != null) parameter.Store(value);
        return parameter;
    }

    public Parameter? LookupParameter(string name) => ParameterRecords.Where(r => r.Name == name).Select(r => new Parameter(this, r)).FirstOrDefault();
    public IList<Parameter> GetParameters(string name) => ParameterRecords.Where(r => r.Name == name).Select(r => new Parameter(this, r)).ToList();
    public Parameter? get_Parameter(BuiltInParameter parameter) => ParameterRecords.Where(r => r.BuiltIn == (long)parameter).Select(r => new Parameter(this, r)).FirstOrDefault();
    public Parameter? get_Parameter(Guid guid) => ParameterRecords.Where(r => r.Guid == guid).Select(r => new Parameter(this, r)).FirstOrDefault();
    public ParameterSet Parameters => new(ParameterRecords.Select(r => new Parameter(this, r)));
}

public enum BuiltInParameter : long
{
    INVALID = -1,
    LEVEL_ELEV = -1007000,
    VIEW_NAME = -1005100,
    ALL_MODEL_TYPE_NAME = -1002002,
    ALL_MODEL_FAMILY_NAME = -1002003,
    SYMBOL_FAMILY_NAME_PARAM = -1002051,
    ELEM_FAMILY_PARAM = -1002052,
    HOST_AREA_COMPUTED = -1012805,
    HOST_VOLUME_COMPUTED = -1012806,
    CURVE_ELEM_LENGTH = -1004005,
    WALL_BASE_CONSTRAINT = -1001107,
    WALL_BASE_OFFSET = -1001108,
    WALL_USER_HEIGHT_PARAM = -1001300,
    FAMILY_ALLOW_CUT_WITH_VOIDS = -1152357,
    INSTANCE_ELEVATION_PARAM = -1001360,
    MATERIAL_ID_PARAM = -1001601,
    ALL_MODEL_INSTANCE_COMMENTS = -1010106,
    ROOM_AREA = -1006902,
    ROOM_VOLUME = -1006903,
    ALL_MODEL_MARK = -1001203,
}

public enum StorageType { None, Integer, Double, String, ElementId }

public sealed partial class ParameterRecord
{
    public string Name { get; set; } = "";
    public StorageType StorageType { get; set; }
    public long BuiltIn { get; set; } = -1;
    public Guid? Guid { get; set; }
    public bool ReadOnly { get; set; }
    public string? Spec { get; set; }
    public string? Text { get; set; }
    public double Number { get; set; }
    public long ElementId { get; set; } = -1;
    public bool HasValue { get; set; }
}

public partial class Definition
{
    internal Definition(ParameterRecord record) => Record = record;
    internal ParameterRecord Record { get; }
    public string Name => Record.Name;
    public ForgeTypeId GetDataType() => new(Record.Spec ?? "");
}

public sealed partial class InternalDefinition : Definition
{
    internal InternalDefinition(ParameterRecord record) : base(record) { }
    public BuiltInParameter BuiltInParameter => (BuiltInParameter)Record.BuiltIn;
}

public sealed partial class Parameter
{
    private readonly ParameterRecord _record;
    internal Parameter(Element element, ParameterRecord record) { Element = element; _record = record; }

    public Element Element { get; }
    /// <summary>A parameter with no name stands for one that Revit gives no definition.</summary>
    public Definition? Definition => _record.Name.Length == 0 ? null : new InternalDefinition(_record);
    public StorageType StorageType => _record.StorageType;
    public bool IsReadOnly => _record.ReadOnly;
    public bool HasValue => _record.HasValue;
    public bool IsShared => _record.Guid != null;
    public Guid GUID => _record.Guid ?? throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter is not shared.");
    public ElementId Id => ((InternalDefinition)Definition!).Id;

    public string? AsString() => _record.StorageType == StorageType.String ? _record.Text : null;
    public double AsDouble() => _record.StorageType == StorageType.Double ? _record.Number : 0;
    public int AsInteger() => _record.StorageType == StorageType.Integer ? (int)_record.Number : 0;
    public ElementId AsElementId() => _record.StorageType == StorageType.ElementId ? new ElementId(_record.ElementId) : ElementId.InvalidElementId;

    /// <summary>The value as the user sees it: lengths, areas and volumes in the model's units.</summary>
    public string? AsValueString()
    {
        if (!_record.HasValue) return null;
        switch (_record.StorageType)
        {
            case StorageType.String: return _record.Text;
            case StorageType.Integer: return ((int)_record.Number).ToString(System.Globalization.CultureInfo.InvariantCulture);
            case StorageType.ElementId: return Element.Document.GetElement(new ElementId(_record.ElementId))?.Name ?? "<None>";
            default:
                var options = Element.Document.GetUnits().GetFormatOptions(new ForgeTypeId(_record.Spec ?? ""));
                var unit = options.GetUnitTypeId();
                // Every number is rounded to at most three decimals and followed by its unit
                // symbol, e.g. 10.5 internal feet in a FeetFractionalInches model gives "10.5 '",
                // unlike Revit, which applies the project's accuracy and symbol settings and
                // writes feet and inches as 10' - 6".
                return UnitUtils.ConvertFromInternalUnits(_record.Number, unit).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture)
                    + (UnitUtils.Symbol(unit) is { Length: > 0 } symbol ? " " + symbol : "");
        }
    }

    public bool Set(string value) => Write(StorageType.String, value);
    public bool Set(double value) => Write(StorageType.Double, value);
    public bool Set(int value) => Write(StorageType.Integer, value);
    public bool Set(ElementId value) => Write(StorageType.ElementId, value);

    private bool Write(StorageType storage, object value)
    {
        if (_record.ReadOnly) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter is read-only.");
        if (storage != _record.StorageType) throw new Autodesk.Revit.Exceptions.ArgumentException("The parameter does not hold this storage type.");
        Element.Document?.AssertModifiable();
        Store(value);
        return true;
    }

    internal void Store(object value)
    {
        switch (value)
        {
            case string s: _record.Text = s; break;
            case ElementId id: _record.ElementId = id.Value; break;
            case bool b: _record.Number = b ? 1 : 0; break;
            default: _record.Number = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture); break;
        }
        _record.HasValue = true;
    }
}

public sealed partial class ParameterSet : IEnumerable<Parameter>
{
    private readonly List<Parameter> _items;
    internal ParameterSet(IEnumerable<Parameter> items) => _items = items.ToList();
    public int Size => _items.Count;
    public bool IsEmpty => _items.Count == 0;
    public IEnumerator<Parameter> GetEnumerator() => _items.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public partial class Level : Element
{
    internal Level() => SetCategory(BuiltInCategory.OST_Levels);

    public double Elevation { get => Get<double>(nameof(Elevation)); set => Set(nameof(Elevation), value); }
    /// <summary>The stand-in has no project base point offset, so this equals Elevation.</summary>
    public double ProjectElevation => Elevation;

    public static Level Create(Document document, double elevation)
    {
        var level = document.Add(new Level());
        level.Data[nameof(Elevation)] = elevation;
        var n = 1;
        var names = new FilteredElementCollector(document).OfClass(typeof(Level)).Select(l => l.Name).ToHashSet();
        while (names.Contains("Level " + n)) n++;
        level.Data[nameof(Name)] = "Level " + n;
        return level;
    }

    internal override void OnNameChanging(string name)
    {
        if (string.IsNullOrWhiteSpace(name) || new FilteredElementCollector(Document).OfClass(typeof(Level)).Any(l => l.Id != Id && l.Name == name))
            throw new Autodesk.Revit.Exceptions.ArgumentException("The name is empty or already used by another level: " + name);
    }
}

public enum ViewFamily { Invalid, ThreeDimensional, Section, Elevation, FloorPlan, CeilingPlan, AreaPlan, StructuralPlan, Legend, Schedule, Drafting }
public enum ViewType { Undefined, FloorPlan, CeilingPlan, Elevation, ThreeD, Schedule, DrawingSheet, Legend, EngineeringPlan, AreaPlan, Section, DraftingView }
public enum ViewDiscipline { Architectural = 1, Structural = 2, Mechanical = 4, Electrical = 8, Plumbing = 16, Coordination = 4095 }
public enum ViewDuplicateOption { Duplicate, AsDependent, WithDetailing }

public partial class ViewFamilyType : ElementType
{
    internal ViewFamilyType() { }
    public ViewFamily ViewFamily { get => Get<ViewFamily>(nameof(ViewFamily)); internal set => Set(nameof(ViewFamily), value); }
    public ElementId DefaultTemplateId { get => Get<ElementId>(nameof(DefaultTemplateId)) ?? ElementId.InvalidElementId; set => Set(nameof(DefaultTemplateId), value); }
}

public partial class View : Element
{
    internal View() => SetCategory(BuiltInCategory.OST_Views);

    public ViewType ViewType { get => Get<ViewType>(nameof(ViewType)); internal set => Set(nameof(ViewType), value); }
    public bool IsTemplate { get => Get<bool>(nameof(IsTemplate)); internal set => Set(nameof(IsTemplate), value); }
    public ViewDiscipline Discipline { get => Get<ViewDiscipline?>(nameof(Discipline)) ?? ViewDiscipline.Architectural; set => Set(nameof(Discipline), value); }
    public ElementId ViewTemplateId
    {
        get => Get<ElementId>(nameof(ViewTemplateId)) ?? ElementId.InvalidElementId;
        set
        {
            if (value != ElementId.InvalidElementId && (Document.GetElement(value) as View)?.IsTemplate != true)
                throw new Autodesk.Revit.Exceptions.ArgumentException("The id is not a view template.");
            Set(nameof(ViewTemplateId), value);
        }
    }

    /// <summary>A view shows the model elements, and the view-specific elements it owns.</summary>
    internal virtual bool Shows(Element e) => e is not ElementType && e is not View && e.Category != null && e.Category.CategoryType == CategoryType.Model
        && (e.OwnerViewId == ElementId.InvalidElementId || e.OwnerViewId == Id);

    internal override void OnNameChanging(string name)
    {
        if (string.IsNullOrWhiteSpace(name) || new FilteredElementCollector(Document).OfClass(typeof(View)).Any(v => v.Id != Id && v.Name == name))
            throw new Autodesk.Revit.Exceptions.ArgumentException("The name is empty or already used by another view: " + name);
    }

    internal static string FreeName(Document document, string baseName)
    {
        var names = new FilteredElementCollector(document).OfClass(typeof(View)).Select(v => v.Name).ToHashSet();
        if (!names.Contains(baseName)) return baseName;
        var n = 1;
        while (names.Contains(baseName + " (" + n + ")")) n++;
        return baseName + " (" + n + ")";
    }

    /// <summary>
    /// The option is ignored and every option makes the same plain copy, unlike Revit, where
    /// AsDependent makes a dependent view and WithDetailing also copies the view's detail elements.
    /// </summary>
    public ElementId Duplicate(ViewDuplicateOption option)
    {
        var copy = (View)Activator.CreateInstance(GetType(), nonPublic: true)!;
        foreach (var (key, value) in Data)
            if (key is not nameof(UniqueId) and not "Entities")
                copy.Data[key] = value;
        copy.Data["Parameters"] = ParameterRecords.Select(r => new ParameterRecord
        {
            Name = r.Name, StorageType = r.StorageType, BuiltIn = r.BuiltIn, Guid = r.Guid, ReadOnly = r.ReadOnly,
            Spec = r.Spec, Text = r.Text, Number = r.Number, ElementId = r.ElementId, HasValue = r.HasValue,
        }).ToList();
        Document.Add(copy);
        // A second duplicate of the same view gets " (1)" appended, e.g. "Level 1 Copy 1 (1)",
        // where Revit would number it "Level 1 Copy 2".
        copy.Data[nameof(Name)] = FreeName(Document, Name + " Copy 1");
        return copy.Id;
    }
}

public partial class ViewPlan : View
{
    internal ViewPlan() { }

    public Level? GenLevel => Document.GetElement(LevelId) as Level;

    internal override bool DependsOn(ElementId id) => LevelId == id;

    internal override bool Shows(Element e) => base.Shows(e) && (e.LevelId == ElementId.InvalidElementId || e.LevelId == LevelId || e.OwnerViewId == Id);

    public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
    {
        var type = document.GetElement(viewFamilyTypeId) as ViewFamilyType
            ?? throw new Autodesk.Revit.Exceptions.ArgumentException("The id is not a view family type.");
        var level = document.GetElement(levelId) as Level
            ?? throw new Autodesk.Revit.Exceptions.ArgumentException("The id is not a level.");
        // AreaPlan is accepted here, unlike Revit, where ViewPlan.Create rejects area plan types
        // and area plans are made with ViewPlan.CreateAreaPlan.
        var viewType = type.ViewFamily switch
        {
            ViewFamily.FloorPlan => ViewType.FloorPlan,
            ViewFamily.CeilingPlan => ViewType.CeilingPlan,
            ViewFamily.StructuralPlan => ViewType.EngineeringPlan,
            ViewFamily.AreaPlan => ViewType.AreaPlan,
            _ => throw new Autodesk.Revit.Exceptions.ArgumentException("The view family type is not a plan type."),
        };
        var view = document.Add(new ViewPlan());
        view.Data[nameof(ViewType)] = viewType;
        view.Data[nameof(LevelId)] = levelId;
        view.Data["TypeId"] = viewFamilyTypeId;
        view.Data[nameof(Discipline)] = viewType == ViewType.EngineeringPlan ? ViewDiscipline.Structural : ViewDiscipline.Architectural;
        view.Data[nameof(Name)] = FreeName(document, level.Name);
        if (type.DefaultTemplateId != ElementId.InvalidElementId) view.Data[nameof(ViewTemplateId)] = type.DefaultTemplateId;
        return view;
    }
}

public partial class RevitLinkInstance : Element
{
    private Document? _linkDocument;
    internal RevitLinkInstance() => SetCategory(BuiltInCategory.OST_RvtLinks);

    /// <summary>The linked model's file, relative to the host model's folder.</summary>
    internal string LinkPath { get => Get<string>(nameof(LinkPath)) ?? ""; set => Data[nameof(LinkPath)] = value; }
    internal XYZ Offset { get => Get<XYZ>(nameof(Offset)) ?? XYZ.Zero; set => Data[nameof(Offset)] = value; }

    /// <summary>Links a model that is open in this session (tests build both in code).</summary>
    internal static RevitLinkInstance Create(Document host, Document linked, XYZ offset)
    {
        var link = host.Add(new RevitLinkInstance(), loading: true);
        link._linkDocument = linked;
        link.LinkPath = linked.PathName;
        link.Offset = offset;
        link.Data[nameof(Name)] = linked.Title + " : 1";
        return link;
    }

    /// <summary>The linked model, read from its file on first use; null when the file is missing.</summary>
    public Document? GetLinkDocument()
    {
        if (_linkDocument != null || LinkPath == "") return _linkDocument;
        var folder = Path.GetDirectoryName(Document.PathName) ?? "";
        var path = Path.IsPathRooted(LinkPath) ? LinkPath : Path.Combine(folder, LinkPath);
        return _linkDocument = File.Exists(path) ? Document.Application.OpenDocumentFile(path) : null;
    }

    /// <summary>
    /// Only the stored offset is applied, so a link never carries a rotation here, unlike Revit,
    /// whose total transform also holds the instance's rotation.
    /// </summary>
    public Transform GetTotalTransform() => Transform.CreateTranslation(Offset);
}

public sealed partial class XYZ
{
    public static readonly XYZ Zero = new(0, 0, 0);
    public static readonly XYZ BasisX = new(1, 0, 0);
    public static readonly XYZ BasisY = new(0, 1, 0);
    public static readonly XYZ BasisZ = new(0, 0, 1);

    public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
    public double X { get; }
    public double Y { get; }
    public double Z { get; }

    public static XYZ operator +(XYZ a, XYZ b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
    public static XYZ operator -(XYZ a, XYZ b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    public static XYZ operator -(XYZ a) => new(-a.X, -a.Y, -a.Z);
    public static XYZ operator *(XYZ a, double f) => new(a.X * f, a.Y * f, a.Z * f);
    public static XYZ operator *(double f, XYZ a) => a * f;
    public static XYZ operator /(XYZ a, double f) => new(a.X / f, a.Y / f, a.Z / f);
    public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);
    public double DistanceTo(XYZ other) => (this - other).GetLength();
    public double DotProduct(XYZ other) => X * other.X + Y * other.Y + Z * other.Z;
    public XYZ CrossProduct(XYZ o) => new(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);
    public XYZ Normalize() { var l = GetLength(); return l == 0 ? this : this / l; }
    public bool IsZeroLength() => GetLength() < 1e-9;
    public bool IsAlmostEqualTo(XYZ other) => DistanceTo(other) < 1e-9;
    public bool IsAlmostEqualTo(XYZ other, double tolerance) => DistanceTo(other) < tolerance;
    public override string ToString() => $"({X}, {Y}, {Z})";
}

public sealed partial class Transform
{
    private Transform(XYZ origin, XYZ x, XYZ y, XYZ z) { Origin = origin; BasisX = x; BasisY = y; BasisZ = z; }
    public static Transform CreateTranslation(XYZ offset) => new(offset, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);

    public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
    {
        // Any axis other than Z throws here, unlike Revit, which rotates about any axis.
        if (!axis.Normalize().IsAlmostEqualTo(XYZ.BasisZ)) throw new NotSupportedException("The stand-in rotates about the Z axis only.");
        var (cos, sin) = (Math.Cos(angle), Math.Sin(angle));
        var x = new XYZ(cos, sin, 0);
        var y = new XYZ(-sin, cos, 0);
        var moved = origin - (x * origin.X + y * origin.Y + XYZ.BasisZ * origin.Z);
        return new Transform(moved, x, y, XYZ.BasisZ);
    }

    public XYZ Origin { get; }
    public XYZ BasisX { get; }
    public XYZ BasisY { get; }
    public XYZ BasisZ { get; }
    public XYZ OfPoint(XYZ p) => Origin + OfVector(p);
    public XYZ OfVector(XYZ v) => BasisX * v.X + BasisY * v.Y + BasisZ * v.Z;
}

public sealed partial class ForgeTypeId : IEquatable<ForgeTypeId>
{
    public ForgeTypeId(string typeId) => TypeId = typeId;
    public string TypeId { get; }
    public bool Equals(ForgeTypeId? other) => other is not null && other.TypeId == TypeId;
    public override bool Equals(object? obj) => Equals(obj as ForgeTypeId);
    public override int GetHashCode() => TypeId.GetHashCode();
    public override string ToString() => TypeId;
    public static bool operator ==(ForgeTypeId? a, ForgeTypeId? b) => a is null ? b is null : a.Equals(b);
    public static bool operator !=(ForgeTypeId? a, ForgeTypeId? b) => !(a == b);
}

public static partial class SpecTypeId
{
    public static ForgeTypeId Length { get; } = new("autodesk.spec.aec:length-2.0.0");
    public static ForgeTypeId Area { get; } = new("autodesk.spec.aec:area-2.0.0");
    public static ForgeTypeId Volume { get; } = new("autodesk.spec.aec:volume-2.0.0");
    public static ForgeTypeId Angle { get; } = new("autodesk.spec.aec:angle-2.0.0");
    public static ForgeTypeId Number { get; } = new("autodesk.spec:number-2.0.0");
}

public static partial class UnitTypeId
{
    public static ForgeTypeId Meters { get; } = new("autodesk.unit.unit:meters-1.0.1");
    public static ForgeTypeId Centimeters { get; } = new("autodesk.unit.unit:centimeters-1.0.1");
    public static ForgeTypeId Millimeters { get; } = new("autodesk.unit.unit:millimeters-1.0.1");
    public static ForgeTypeId Feet { get; } = new("autodesk.unit.unit:feet-1.0.1");
    public static ForgeTypeId Inches { get; } = new("autodesk.unit.unit:inches-1.0.1");
    public static ForgeTypeId FeetFractionalInches { get; } = new("autodesk.unit.unit:feetFractionalInches-1.0.0");
    public static ForgeTypeId FractionalInches { get; } = new("autodesk.unit.unit:fractionalInches-1.0.0");
    public static ForgeTypeId SquareMeters { get; } = new("autodesk.unit.unit:squareMeters-1.0.1");
    public static ForgeTypeId SquareFeet { get; } = new("autodesk.unit.unit:squareFeet-1.0.1");
    public static ForgeTypeId CubicMeters { get; } = new("autodesk.unit.unit:cubicMeters-1.0.1");
    public static ForgeTypeId CubicFeet { get; } = new("autodesk.unit.unit:cubicFeet-1.0.1");
    public static ForgeTypeId Degrees { get; } = new("autodesk.unit.unit:degrees-1.0.1");
    public static ForgeTypeId Radians { get; } = new("autodesk.unit.unit:radians-1.0.1");
    public static ForgeTypeId General { get; } = new("autodesk.unit.unit:general-1.0.1");
}

public static partial class UnitUtils
{
    // Factor from the internal unit (feet, square feet, cubic feet, radians) to each unit.
    private static readonly Dictionary<ForgeTypeId, (double Factor, string Symbol)> Units = new()
    {
        [UnitTypeId.Meters] = (0.3048, "m"),
        [UnitTypeId.Centimeters] = (30.48, "cm"),
        [UnitTypeId.Millimeters] = (304.8, "mm"),
        [UnitTypeId.Feet] = (1, "'"),
        [UnitTypeId.FeetFractionalInches] = (1, "'"),
        [UnitTypeId.Inches] = (12, "\""),
        [UnitTypeId.FractionalInches] = (12, "\""),
        [UnitTypeId.SquareMeters] = (0.09290304, "m²"),
        [UnitTypeId.SquareFeet] = (1, "ft²"),
        [UnitTypeId.CubicMeters] = (0.028316846592, "m³"),
        [UnitTypeId.CubicFeet] = (1, "ft³"),
        [UnitTypeId.Degrees] = (180 / Math.PI, "°"),
        [UnitTypeId.Radians] = (1, "rad"),
        [UnitTypeId.General] = (1, ""),
    };

    private static double Factor(ForgeTypeId unit) => Units.TryGetValue(unit, out var u) ? u.Factor
        : throw new Autodesk.Revit.Exceptions.ArgumentException("Unknown unit: " + unit.TypeId);

    internal static string Symbol(ForgeTypeId unit) => Units.TryGetValue(unit, out var u) ? u.Symbol : "";
    /// <summary>
    /// A unit missing from the table throws ArgumentException through Factor, while Revit converts
    /// many more units.
    /// </summary>
    public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * Factor(unitTypeId);
    public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / Factor(unitTypeId);
}

public sealed partial class FormatOptions
{
    private readonly ForgeTypeId _unit;
    public FormatOptions(ForgeTypeId unitTypeId) => _unit = unitTypeId;
    public ForgeTypeId GetUnitTypeId() => _unit;
}

/// <summary>The model's units: lengths in the unit the model file sets; areas and volumes follow it.</summary>
public sealed partial class Units
{
    private readonly ForgeTypeId _length;
    internal Units(ForgeTypeId length) => _length = length;

    public FormatOptions GetFormatOptions(ForgeTypeId specTypeId)
    {
        // Any length unit whose factor is neither 1 nor 12 counts as metric, so Millimeters
        // (304.8) gives square and cubic meters and Feet (1) or Inches (12) gives square and cubic
        // feet.
        var metric = UnitUtils.ConvertFromInternalUnits(1, _length) is not (1 or 12);
        if (specTypeId == SpecTypeId.Length) return new FormatOptions(_length);
        // Areas and volumes follow the length unit here, unlike Revit, where each spec has its own
        // format options set in the project.
        if (specTypeId == SpecTypeId.Area) return new FormatOptions(metric ? UnitTypeId.SquareMeters : UnitTypeId.SquareFeet);
        if (specTypeId == SpecTypeId.Volume) return new FormatOptions(metric ? UnitTypeId.CubicMeters : UnitTypeId.CubicFeet);
        if (specTypeId == SpecTypeId.Angle) return new FormatOptions(UnitTypeId.Degrees);
        return new FormatOptions(UnitTypeId.General);
    }
}
