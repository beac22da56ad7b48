/*
 * The level column of a quantity row: the name of the level the element sits on.
 */
using App.Resources;
using Autodesk.Revit.DB;

namespace JALVIVIK.Quantify;

public static partial class DataService
{
    /// <summary>
    /// Elements without a level, or whose level no longer resolves, give the empty-value text.
    /// </summary>
    private static string Level(Document doc, Element element) => (doc.GetElement(element.LevelId) as Autodesk.Revit.DB.Level)?.Name ?? StringTable.Text3();
}
