/*
 * Counts the level and view names stored in the document, shows both counts and asks the
 * user to go ahead, then restores them in one transaction and reports three result counts. Nothing
 * is written when nothing is stored or the user declines.
 */
using App.Text;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using LevelSync;

namespace JALVIVIK.LevelBuilder
{
    [Transaction(TransactionMode.Manual)]
    public sealed class RestoreNamesCommand : IExternalCommand
    {
        public Result Execute(ExternalCommandData data, ref string message, ElementSet elements)
        {
            Document document = data.Application.ActiveUIDocument?.Document;
            if (document == null)
                return Result.Cancelled;

            var scan = LevelStorage.CountStoredEntries(document);
            int levels = scan.Levels, views = scan.Views;
            // Both counts at zero means there is nothing to restore, so the user is told and no
            // transaction is opened.
            if (levels + views == 0)
            {
                TaskDialog.Show(StringTable.GetString523(), StringTable.GetString524());
                return Result.Cancelled;
            }
            var confirm = new TaskDialog(StringTable.GetString523())
            {
                MainInstruction = StringTable.GetString525(),
                MainContent = $"{StringTable.GetString526()}{levels}{StringTable.GetString527()}{views}{StringTable.GetString528()}",
                CommonButtons = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No
            };
            // Any answer but Yes, including closing the dialog, cancels without changes.
            if (confirm.Show() != TaskDialogResult.Yes)
                return Result.Cancelled;

            using var transaction = new Transaction(document, StringTable.GetString529());
            transaction.Start();
            // The three counts returned here fill the summary shown after commit.
            var restored = LevelStorage.RestoreLevelNames(document);
            transaction.Commit();
            TaskDialog.Show(StringTable.GetString523(),
                $"{StringTable.GetString530()}{restored.Item1}{StringTable.GetString531()}{restored.Item2}{StringTable.GetString532()}{restored.Item3}");
            return Result.Succeeded;
        }
    }
}
