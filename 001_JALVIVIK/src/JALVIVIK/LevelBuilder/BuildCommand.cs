/*
 * Opens the level builder window and applies what it hands back: deletion of several levels,
 * deletion of one level's plan views, or creation of the levels and plan views ticked in its
 * table. Creation is validated, confirmed and then done in one transaction inside a group that is
 * assimilated, so the saved level map and the new elements become one undo step. Each path reports
 * its counts in a dialog; on an exception it puts the full text in message and returns Failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Text;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using LevelSync;

namespace JALVIVIK.LevelBuilder
{
    [Transaction(TransactionMode.Manual)]
    public sealed class BuildCommand : IExternalCommand
    {
        public Result Execute(ExternalCommandData data, ref string message, ElementSet elements)
        {
            // A failed license check stops before the document is read.
            if (!LicenseCheck.LicenseValidator.CheckLicense(StringTable.GetString56(), StringTable.GetString533()))
                return Result.Cancelled;
            Document document = data.Application.ActiveUIDocument?.Document;
            if (document == null)
                return Result.Cancelled;
            var window = new BuilderWindow(document);
            // Closing the window, or closing it without a build request, cancels the command.
            if (window.ShowDialog() != true || !window.BuildRequested)
                return Result.Cancelled;
            // The list of plans is checked before the single plan, so if both are set only the
            // list is applied; either deletion path skips creation.
            if (window.DeletionPlans != null)
                return ApplyDeletions(document, window.DeletionPlans, ref message);
            if (window.DeletionPlan != null)
                return ApplyDeletion(document, window.DeletionPlan, ref message);

            // A non-null result means the rows are invalid; its text is shown and nothing is
            // created.
            string validationError = LevelViewBuilder.FindLevelError(document, window.Rows);
            if (validationError != null)
            {
                TaskDialog.Show(StringTable.GetString68(), validationError);
                return Result.Cancelled;
            }
            // Only rows marked Include are saved and built, and their count is what the
            // confirmation shows.
            var selected = window.Rows.Where(r => r.Include).ToList();
            string question = LicenseCheck.Translator.SelectVariant(
                $"{StringTable.GetString534()}{selected.Count}{StringTable.GetString535()}",
                $"{StringTable.GetString536()}{selected.Count}{StringTable.GetString537()}",
                $"{StringTable.GetString538()}{selected.Count}{StringTable.GetString539()}");
            if (TaskDialog.Show(StringTable.GetString68(), question, TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No) != TaskDialogResult.Yes)
                return Result.Cancelled;
            try
            {
                using (var group = new TransactionGroup(document, StringTable.GetString540()))
                {
                    group.Start();
                    BuildReport result;
                    using (var setup = new Transaction(document, StringTable.GetString541()))
                    {
                        // Saving the map and building share one transaction, so if building
                        // throws, the transaction is disposed uncommitted and rolled back, and the
                        // map is not kept either.
                        setup.Start();
                        LevelStorage.SaveLevelMap(document, selected);
                        result = LevelViewBuilder.BuildLevelsAndViews(document, selected, window.Setups);
                        setup.Commit();
                    }
                    // Assimilate merges the group's transactions into a single undo entry under
                    // the group's name.
                    group.Assimilate();
                    TaskDialog.Show(StringTable.GetString68(),
                        LicenseCheck.Translator.SelectVariant(
                            $"{StringTable.GetString542()}{result.Levels}{StringTable.GetString543()}{result.Views}{StringTable.GetString544()}{result.Skipped}{StringTable.GetString532()}{result.Conflicts}",
                            $"{StringTable.GetString545()}{result.Levels}{StringTable.GetString546()}{result.Views}{StringTable.GetString547()}{result.Skipped}{StringTable.GetString548()}{result.Conflicts}",
                            $"{StringTable.GetString549()}{result.Levels}{StringTable.GetString550()}{result.Views}{StringTable.GetString551()}{result.Skipped}{StringTable.GetString552()}{result.Conflicts}"));
                    return Result.Succeeded;
                }
            }
            catch (Exception exception)
            {
                // The full exception text goes to message for Revit's failure report, while the
                // dialog shows only the short message.
                message = exception.ToString();
                TaskDialog.Show(StringTable.GetString71() + LicenseCheck.Translator.TranslateCaseInsensitive(StringTable.GetString230()),
                    LicenseCheck.Translator.SelectVariant(StringTable.GetString553(), StringTable.GetString554(), StringTable.GetString555()) + exception.Message);
                return Result.Failed;
            }
        }

        /// <summary>
        /// Deletes each planned level with everything that depends on it in one transaction,
        /// skipping levels that no longer exist.
        /// </summary>
        private static Result ApplyDeletions(Document document, IReadOnlyList<DeletionPlan> plans, ref string message)
        {
            try
            {
                using var transaction = new Transaction(document, StringTable.GetString556());
                transaction.Start();
                int levels = 0;
                int viewsDeleted = 0;
                foreach (var plan in plans)
                {
                    if (document.GetElement(plan.LevelId) == null)
                        continue;

                    // Delete returns every element it removed, the level included, so this total
                    // counts more than views; a level whose only dependents are two plan views
                    // adds 3.
                    viewsDeleted += document.Delete(plan.LevelId).Count;
                    levels++;
                }
                transaction.Commit();
                TaskDialog.Show(StringTable.GetString68(),
                    $"{StringTable.GetString557()}{levels}{StringTable.GetString558()}{viewsDeleted}");
                return Result.Succeeded;
            }
            catch (Exception exception)
            {
                message = exception.ToString();
                TaskDialog.Show(StringTable.GetString559(),
                    StringTable.GetString560() + exception.Message);
                return Result.Failed;
            }
        }

        /// <summary>
        /// Deletes the chosen plan views of one level, then the level itself when the plan asks for
        /// it, all in one transaction.
        /// </summary>
        private static Result ApplyDeletion(Document document, DeletionPlan plan, ref string message)
        {
            try
            {
                using var transaction = new Transaction(document, StringTable.GetString561());
                transaction.Start();
                int deleted = 0;
                // Distinct and the existence check keep an id that is listed twice, or already
                // gone, from being deleted again.
                foreach (ElementId viewId in plan.ViewIds.Distinct())
                {
                    if (document.GetElement(viewId) == null)
                        continue;
                    document.Delete(viewId);
                    deleted++;
                }
                int levelDeleted = 0;
                // The level is removed after the views, so this count covers only the level and
                // the dependents still left.
                if (plan.DeleteLevel && document.GetElement(plan.LevelId) != null)
                    levelDeleted = document.Delete(plan.LevelId).Count;
                transaction.Commit();
                TaskDialog.Show(StringTable.GetString68(),
                    plan.DeleteLevel
                        ? $"{StringTable.GetString565()}{plan.LevelName}{StringTable.GetString566()}{levelDeleted}"
                        : $"{StringTable.GetString562()}{deleted}{StringTable.GetString563()}{plan.LevelName}{StringTable.GetString564()}");
                return Result.Succeeded;
            }
            catch (Exception exception)
            {
                message = exception.ToString();
                TaskDialog.Show(StringTable.GetString559(),
                    StringTable.GetString567() + exception.Message);
                return Result.Failed;
            }
        }
    }
}
