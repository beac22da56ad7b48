// Stand-in for Autodesk's Revit API (RevitAPI.dll): what the quantity take-off (part 004) reads:
// type family names, parameter definition ids and location curves. Not the real API; only what
// this project calls.
namespace Autodesk.Revit.DB;

public partial class ElementType
{
    public string FamilyName => Get<string>(nameof(FamilyName)) ?? "";
}

public sealed partial class InternalDefinition
{
    /// <summary>Built-in parameters have their negative enum value; a project parameter a positive
    /// id that stays the same for the same name in every session.</summary>
    public ElementId Id => new(Record.BuiltIn != -1 ? Record.BuiltIn : 1_000_000 + Record.Name.Aggregate(17L, (h, c) => (h * 31 + c) % 1_000_000));
}

public partial class Element
{
    /// <summary>Where the element sits: a curve when a start and an end point were saved.</summary>
    public Location? Location => Get<XYZ[]>(nameof(Location)) is { Length: 2 } ends ? new LocationCurve(Line.CreateBound(ends[0], ends[1])) : null;
    internal void SetLocation(XYZ start, XYZ end) => Set(nameof(Location), new[] { start, end });
}

public partial class Location { }

public partial class LocationCurve : Location
{
    internal LocationCurve(Curve curve) => Curve = curve;
    public Curve Curve { get; }
}

public abstract partial class Curve
{
    public abstract double Length { get; }
}

public sealed partial class Line : Curve
{
    private readonly XYZ _start, _end;
    private Line(XYZ start, XYZ end) { _start = start; _end = end; }
    public static Line CreateBound(XYZ start, XYZ end) => new(start, end);
    public override double Length => _start.DistanceTo(_end);
}
