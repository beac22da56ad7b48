/*
 * Revit command that opens the settings window modally and always returns Result.Succeeded,
 * whether the user saved or just closed the window.
 */
namespace JALVIVIK.ProductEnvironment;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

[Transaction(TransactionMode.Manual)]
public sealed class ProductSettingsCommand:IExternalCommand
{
public Result Execute(ExternalCommandData commandData,ref string message,ElementSet elements)
    {
        new LicenseCheck.SettingsWindow().ShowDialog();
        return Result.Succeeded;
    }
}
