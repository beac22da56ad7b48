/*
 * The start of the take-off: checks this product's licence, then opens QuantifyWindow on the
 * active document and waits until it closes.
 */
using App.Resources;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using LicenseCheck;

namespace JALVIVIK.Quantify;

[Transaction(TransactionMode.Manual)]
public sealed class QuantifyCommand : IExternalCommand
{
    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        // A failed licence check cancels before the document is read.
        if (!LicenseValidator.CheckLicense(StringTable.Text61(), StringTable.CachedString518())) return Result.Cancelled;
        UIDocument? uiDocument = commandData.Application.ActiveUIDocument;
        if (uiDocument is null) return Result.Cancelled;
        new QuantifyWindow(uiDocument).ShowDialog();
        return Result.Succeeded;
    }
}
