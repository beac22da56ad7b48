using Autodesk.Revit.DB;

namespace JALVIVIK.LevelBuilder;

/// <summary>
/// Records what will be removed when a level is deleted.
/// </summary>
public sealed record DeletionPlan(
    ElementId LevelId,
    IReadOnlyList<ElementId> ViewIds,
    bool DeleteLevel,
    string LevelName,
    int DependentCount);
