/*
 * Two Revit commands that work on the active document and share nothing else. The import command
 * collects the link instances whose linked document is available, labels each one, and passes the
 * list to a modal importer window. The reset command asks ImportService for preview counts and
 * stops if there is nothing to do. It then asks for Yes/No confirmation, runs the reset and
 * reports the counts that Reset returns.
 */
using System.Linq;
using LicenseCheck;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Localization;

namespace JALVIVIK.LinkedLevelImporter
{
    [TransactionAttribute(TransactionMode.Manual)]
    public sealed class ImportCommand : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // A failed licence check cancels before the document is read.
            if (!LicenseValidator.CheckLicense(StringPool.GetString57(), StringPool.GetString457())) return Result.Cancelled;
            var doc = commandData.Application.ActiveUIDocument?.Document;
            if (doc == null) { TaskDialog.Show(StringPool.GetString68(), Translator.SelectVariant(StringPool.GetString458(), StringPool.GetString459(), StringPool.GetString460())); return Result.Cancelled; }
            // Links whose GetLinkDocument returns null are dropped here, so the null-forgiving
            // operators below always see a document.
            var links = new FilteredElementCollector(doc)
                .OfClass(typeof(RevitLinkInstance))
                .Cast<RevitLinkInstance>()
                .Select(link => (Inst: link, Doc: link.GetLinkDocument()))
                .Where(x => x.Doc != null)
                .Select(x => new LinkChoice { Instance = x.Inst, LinkDocument = x.Doc!,
                    Caption = x.Inst.Name + StringPool.GetString554() + x.Doc!.Title })
                .ToList();
            // ShowDialog blocks until the window closes, and the command reports success whatever
            // happened in it.
            new ImporterWindow(doc, links).ShowDialog();
            return Result.Succeeded;
        }
    }
    [TransactionAttribute(TransactionMode.Manual)]
    public sealed class ResetCommand : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var doc = commandData.Application.ActiveUIDocument?.Document; if (doc == null) return Result.Cancelled;
            (int viewCount, int levelCount) preview = ImportService.PreviewReset(doc);
            if (preview.viewCount == 0 && preview.levelCount == 0) { TaskDialog.Show(StringPool.GetString68(), StringPool.GetString461()); return Result.Cancelled; }
            var dialog = new TaskDialog(StringPool.GetString462()) { MainInstruction = StringPool.GetString463(),
                MainContent = StringPool.GetString464() + preview.viewCount + StringPool.GetString465() + preview.levelCount + StringPool.GetString466(),
                CommonButtons = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No };
            // Any result other than Yes, including closing the dialog, cancels without resetting.
            if (dialog.Show() != TaskDialogResult.Yes) return Result.Cancelled;
            (int viewsDeleted, int levelsDeleted, int blocked) result = ImportService.Reset(doc);
            // These counts come from Reset itself, not the preview, and add a blocked figure the
            // preview lacks.
            TaskDialog.Show(StringPool.GetString68(), StringPool.GetString467() + result.viewsDeleted + StringPool.GetString468() + result.levelsDeleted + StringPool.GetString469() + result.blocked);
            return Result.Succeeded;
        }
    }
}
