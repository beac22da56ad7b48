// Stand-in for Autodesk's Revit API (RevitAPI.dll): what the quantity take-off (part 004) reads
// beyond the shared model: parameter definition ids and a location curve set in code. Not the real
// API; only what this project calls.
namespace Autodesk.Revit.DB;

public sealed partial class InternalDefinition
{
    /// <summary>Built-in parameters have their negative enum value; a project parameter a positive
    /// id that stays the same for the same name in every session.</summary>
    public ElementId Id => new(Record.BuiltIn != -1 ? Record.BuiltIn : 1_000_000 + Record.Name.Aggregate(17L, (h, c) => (h * 31 + c) % 1_000_000));
}

public partial class Element
{
    /// <summary>Places the element along a line from start to end (tests build models with it).</summary>
    internal void SetLocation(XYZ start, XYZ end) => Set(nameof(LocationCurve), new List<XYZ> { start, end });
}
