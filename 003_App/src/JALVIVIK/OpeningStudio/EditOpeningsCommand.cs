/*
 * Replaces selected wall openings with newly generated opening instances that all use one set of
 * options chosen in a dialog. Execute collects openings from the current selection or from a pick
 * prompt, and seeds the dialog with options read back from the first one. It then builds a
 * replacement plan for each opening, asking FamilyBuilder for a matching symbol, and inside one
 * transaction places, rotates and cuts each new instance into its wall before deleting the old
 * one. WriteOpeningParameters and ReadSpecification share a semicolon-separated record in the
 * instance comments parameter, so their field order must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App;
using App.Strings;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace JALVIVIK.OpeningStudio
{
    /// <summary>
    /// Manual transaction mode lets Execute open its own transaction, and lets FamilyBuilder open
    /// the separate load transactions it needs.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public sealed class EditOpeningsCommand : IExternalCommand
    {
        public Result Execute(ExternalCommandData data, ref string message, ElementSet elements)
        {
            // If access is refused, the command returns before reading the document or the
            // selection.
            if (!LicenseCheck.LicenseValidator.CheckLicense(StringDecoder.Text55(), StringDecoder.Text126()))
            {
                return Result.Cancelled;
            }

            UIDocument uiDocument = data.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            // Preselected elements count only if IsOpening accepts them, so other selected
            // elements are dropped silently.
            List<FamilyInstance> selected = uiDocument.Selection.GetElementIds()
                .Select(document.GetElement)
                .OfType<FamilyInstance>()
                .Where(IsOpening)
                .ToList();

            try
            {
                // The pick prompt appears only when the preselection holds no openings; pressing
                // Escape there raises OperationCanceledException, which ends the command as
                // cancelled.
                if (selected.Count == 0)
                    selected = uiDocument.Selection
                        .PickObjects(ObjectType.Element, new OpeningSelectionFilter(), LocalizedText.Localize(StringDecoder.Text127()))
                        .Select(reference => document.GetElement(reference))
                        .OfType<FamilyInstance>()
                        .ToList();
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return Result.Cancelled;
            }

            // Reached when the user finishes picking without choosing anything.
            if (selected.Count == 0)
            {
                TaskDialog.Show(LocalizedText.Localize(StringDecoder.Text128()), LocalizedText.Localize(StringDecoder.Text129()));
                return Result.Cancelled;
            }

            // The dialog is filled from the first opening only, and whatever the user confirms is
            // applied to every selected opening.
            SectionDialog dialog = new(ReadSpecification(selected[0]), OpeningCommand.GetMaterialNames(document));
            if (!dialog.ShowDialog().GetValueOrDefault() || dialog.Result == null) return Result.Cancelled;

            OpeningOptions specification = dialog.Result;
            try
            {
                // The whole plan is built before the transaction starts because
                // GetOrLoadOpeningSymbol starts and commits its own transaction, and Revit does
                // not allow transactions to nest.
                List<(FamilyInstance Source, Wall Host, FamilySymbol Symbol, XYZ Point, double Rotation, Level Level, double Offset)> plan = new();
                foreach (FamilyInstance source in selected)
                {
                    // The host is the first element the opening cuts; openings that cut nothing,
                    // or whose first cut element is not a wall, are left untouched.
                    ElementId wallId = InstanceVoidCutUtils.GetElementsBeingCut(source).FirstOrDefault();
                    if (wallId == null || wallId == ElementId.InvalidElementId) continue;
                    if (document.GetElement(wallId) is not Wall host) continue;

                    // Example: a 250 mm wall with a 300 mm maximum width gives max(10, 248) = 248
                    // mm; with level elevation on it gives 450 mm instead. The minimum of 10 mm
                    // covers very thin walls.
                    double width = specification.GetUseLevelElevation() ? host.Width + FamilyBuilder.ToInternalUnits(200) : Math.Min(FamilyBuilder.ToInternalUnits(specification.GetMaxWidth()), Math.Max(FamilyBuilder.ToInternalUnits(10), host.Width - FamilyBuilder.ToInternalUnits(2)));
                    FamilySymbol symbol = FamilyBuilder.GetOrLoadOpeningSymbol(document, specification, width);
                    if (source.Location is not LocationPoint point) continue;
                    Level level = (Level)document.GetElement(source.LevelId);
                    // The old opening's stored elevation offset is kept so the new instance can be
                    // moved by the difference rather than by the full offset.
                    plan.Add((source, host, symbol, point.Point, point.Rotation, level, ReadSpecification(source).GetElevationOffset()));
                }

                using Transaction transaction = new(document, StringDecoder.Text130());
                transaction.Start();

                List<ElementId> replaced = new();
                foreach ((FamilyInstance source, Wall host, FamilySymbol symbol, XYZ point, double rotation, Level level, double offset) in plan)
                {
                    // Example: an old offset of 100 mm and a new offset of 150 mm raise the point
                    // by 50 mm, converted to internal units.
                    XYZ adjusted = point + XYZ.BasisZ * FamilyBuilder.ToInternalUnits(specification.GetElevationOffset() - offset);
                    // Revit refuses to place an inactive symbol, and the regenerate makes the
                    // activation take effect before placement.
                    if (!symbol.IsActive)
                    {
                        symbol.Activate();
                        document.Regenerate();
                    }
                    FamilyInstance opening = document.Create.NewFamilyInstance(adjusted, symbol, level, StructuralType.NonStructural);
                    // The new instance is turned about a vertical axis through its own point by
                    // the old instance's angle, so it faces the same way in the wall.
                    ElementTransformUtils.RotateElement(document, opening.Id, Line.CreateBound(adjusted, adjusted + XYZ.BasisZ), rotation);
                    // Regenerating before the void cut makes the rotated geometry current; the old
                    // instance is deleted only after the new one has cut the wall.
                    document.Regenerate();
                    InstanceVoidCutUtils.AddInstanceVoidCut(document, host, opening);
                    WriteOpeningParameters(opening, specification);
                    document.Delete(source.Id);
                    replaced.Add(opening.Id);
                }

                // If anything above throws, the transaction is disposed without a commit and rolls
                // back. Families already loaded by GetOrLoadOpeningSymbol stay in the document,
                // because they were committed earlier.
                transaction.Commit();
                uiDocument.Selection.SetElementIds(replaced);
                // The count shows only the openings actually replaced; skipped ones are not
                // counted.
                TaskDialog.Show(LocalizedText.Localize(StringDecoder.Text128()), string.Format(LocalizedText.Localize(StringDecoder.Text131()), replaced.Count));
                return Result.Succeeded;
            }
            catch (Exception exception)
            {
                // The full exception text goes back to Revit through message, while the dialog
                // shows only the short message.
                message = exception.ToString();
                TaskDialog.Show(LocalizedText.Localize(StringDecoder.Text132()), exception.Message);
                return Result.Failed;
            }
        }

        /// <summary>
        /// Nothing is written if the instance has no writable comments parameter, and
        /// ReadSpecification will then fall back to its other formats.
        /// </summary>
        internal static void WriteOpeningParameters(FamilyInstance instance, OpeningOptions specification)
        {
            Parameter parameter = instance.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS);
            if (parameter == null || parameter.IsReadOnly) return;
            // Numbers use invariant formatting, and text fields are URI-escaped so an embedded
            // semicolon becomes %3B and cannot split the record. The field positions must match
            // the indexes in ReadSpecification.
            parameter.Set($"CPOS1;{specification.GetProfile()};{specification.GetMode()};{Formatted(specification.GetWidth())};{Formatted(specification.GetHeight())};{Formatted(specification.GetElevationOffset())};{Formatted(specification.GetSillHeight())};{Formatted(specification.GetMaxWidth())};{specification.GetUseLevelElevation()};{specification.GetCenterOnWall()};{Formatted(specification.GetDepth())};{Encoded(specification.GetPostMaterial())};{Encoded(specification.GetHeadMaterial())};{Encoded(specification.GetSillMaterial())};{Encoded(specification.GetRevealMaterial())}");
        }

        /// <summary>
        /// Tries three sources in order: the full CPOS1 record, the shorter OpeningStudio record,
        /// and the underscore-separated family name. If none parses, it returns default options.
        /// </summary>
        private static OpeningOptions ReadSpecification(FamilyInstance instance)
        {
            string record = instance.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS)?.AsString();
            if (record?.StartsWith("CPOS1;") == true)
            {
                string[] fields = record.Split(';');
                // At least 15 fields and two valid enum names are needed; otherwise the code goes
                // on to the next format.
                if (fields.Length >= 15 && Enum.TryParse(fields[1], out ItemKind shape) && Enum.TryParse(fields[2], out ItemState mode))
                {
                    OpeningOptions current = new();
                    current.SetProfile(shape);
                    current.SetMode(mode);
                    current.SetWidth(Number(fields[3]));
                    current.SetHeight(Number(fields[4]));
                    current.SetElevationOffset(Number(fields[5]));
                    current.SetSillHeight(Number(fields[6]));
                    current.SetMaxWidth(Number(fields[7]));
                    current.SetUseLevelElevation(Bool(fields[8]));
                    current.SetCenterOnWall(Bool(fields[9]));
                    current.SetDepth(Number(fields[10]));
                    current.SetPostMaterial(Decoded(fields[11]));
                    current.SetHeadMaterial(Decoded(fields[12]));
                    current.SetSillMaterial(Decoded(fields[13]));
                    current.SetRevealMaterial(Decoded(fields[14]));
                    return current;
                }
            }

            // This record has only nine fields, so depth, centering and the four materials keep
            // their defaults.
            if (record?.StartsWith("OpeningStudio;") == true)
            {
                string[] fields = record.Split(';');
                if (fields.Length >= 9 && Enum.TryParse(fields[1], out ItemKind shape) && Enum.TryParse(fields[2], out ItemState mode))
                {
                    OpeningOptions current = new();
                    current.SetProfile(shape);
                    current.SetMode(mode);
                    current.SetWidth(Number(fields[3]));
                    current.SetHeight(Number(fields[4]));
                    current.SetElevationOffset(Number(fields[5]));
                    current.SetSillHeight(Number(fields[6]));
                    current.SetMaxWidth(Number(fields[7]));
                    current.SetUseLevelElevation(Bool(fields[8]));
                    return current;
                }
            }

            // Here the mode, sizes and level flag come from the family name, where "J" in part 7
            // turns level elevation on; the profile stays at its default.
            string[] parts = instance.Symbol.FamilyName.Split('_');
            // Names with fewer than nine underscore parts, or without a mode name in part 2, give
            // default options.
            if (parts.Length < 9 || !Enum.TryParse(parts[2], out ItemState legacyMode)) return new OpeningOptions();
            OpeningOptions legacy = new();
            legacy.SetMode(legacyMode);
            legacy.SetWidth(Number(parts[3]));
            legacy.SetHeight(Number(parts[4]));
            legacy.SetSillHeight(Number(parts[5]));
            legacy.SetMaxWidth(Number(parts[6]));
            legacy.SetUseLevelElevation(parts[7] == "J");
            return legacy;
        }

        /// <summary>
        /// An empty or unparseable value reads as false.
        /// </summary>
        private static bool Bool(string value) { bool result; return bool.TryParse(value, out result) && result; }
        private static string Encoded(string value) { return Uri.EscapeDataString(value ?? StringDecoder.Text0()); }
        private static string Decoded(string value) { return Uri.UnescapeDataString(value); }
        /// <summary>
        /// An unparseable value reads as 0; parsing is culture-invariant, which matches Formatted.
        /// </summary>
        private static double Number(string value) { double result; return double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result) ? result : 0; }
        private static string Formatted(double value) { return value.ToString(StringDecoder.Text135(), System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// The prefix is the same one FamilyBuilder puts at the start of every family name it
        /// creates, so only generated openings qualify.
        /// </summary>
        private static bool IsOpening(FamilyInstance instance) { return instance.Symbol.FamilyName.StartsWith(StringDecoder.Text138(), StringComparison.Ordinal); }

        /// <summary>
        /// Limits the pick prompt to generated opening instances.
        /// </summary>
        private sealed class OpeningSelectionFilter : ISelectionFilter
        {
            public bool AllowElement(Element e)
            {
                return e is FamilyInstance instance && EditOpeningsCommand.IsOpening(instance);
            }

            /// <summary>
            /// Returning false blocks picks of faces or edges, so only whole elements can be
            /// chosen.
            /// </summary>
            public bool AllowReference(Reference r, XYZ p)
            {
                return false;
            }
        }
    }
}
