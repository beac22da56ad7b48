/*
 * One discipline's view setup: key, label and view family are fixed at creation, while view type
 * and template start invalid until assigned.
 */
using Autodesk.Revit.DB;

namespace JALVIVIK.LevelBuilder;

public sealed class DisciplineSetup
{
    public string Key { get; init; } = "";
    public string Label { get; init; } = "";
    public ViewFamily RequiredFamily { get; init; }
    public ElementId ViewTypeId { get; set; } = ElementId.InvalidElementId;
    public ElementId TemplateId { get; set; } = ElementId.InvalidElementId;
    public string SubDiscipline { get; set; } = "";
}
