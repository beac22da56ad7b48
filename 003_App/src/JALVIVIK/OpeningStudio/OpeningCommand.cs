/*
 * Runs the opening command end to end. After a gate check it shows the options dialog and has the
 * user pick a vertical planar wall face. It sizes the void from the wall thickness and gets the
 * opening family symbol. Inside one transaction it places and rotates an instance, cuts the wall
 * with it and writes its parameters, then selects it. Cancelling the dialog or the pick returns
 * Cancelled; any other exception is shown in a task dialog and returns Failed, with the full
 * exception text as the message.
 */
using System.Linq;
using App;
using App.Strings;

namespace JALVIVIK.OpeningStudio;

[Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
public sealed class OpeningCommand : Autodesk.Revit.UI.IExternalCommand
{
	public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData data, ref string message, Autodesk.Revit.DB.ElementSet elements)
	{
		if (!global::LicenseCheck.LicenseValidator.CheckLicense(StringDecoder.Text55(), StringDecoder.Text126()))
		{
			return Autodesk.Revit.UI.Result.Cancelled;
		}
		var application = data.Application;
		var uiDocument = application.ActiveUIDocument;
		var document = uiDocument.Document;
		var dialog = new SectionDialog(null, GetMaterialNames(document));
		if (!dialog.ShowDialog().GetValueOrDefault() || dialog.Result == null)
		{
			return Autodesk.Revit.UI.Result.Cancelled;
		}
		var options = dialog.Result;
		try
		{
			var reference = uiDocument.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Face, new WallFaceFilter(document), global::App.LocalizedText.Localize(StringDecoder.Text288()));
			var wall = document.GetElement(reference.ElementId) as Autodesk.Revit.DB.Wall;
			if (wall == null)
			{
				return Autodesk.Revit.UI.Result.Cancelled;
			}
			var face = wall.GetGeometryObjectFromReference(reference) as Autodesk.Revit.DB.PlanarFace;
			if (face == null)
			{
				throw new System.InvalidOperationException(StringDecoder.Text307());
			}
			// With level elevation on, the depth is the wall width plus 200. Otherwise it is the
			// wall width less 2, never below 10 and never above the maximum width, all in the
			// units ToInternalUnits converts from. For a wall 300 thick and the default maximum of
			// 120 that gives 500, or min(120, 298) = 120. For a wall 8 thick the clamped value is
			// max(10, 6) = 10.
			var depth = options.GetUseLevelElevation() ? (wall.Width + global::App.FamilyBuilder.ToInternalUnits(200.0)) : System.Math.Min(global::App.FamilyBuilder.ToInternalUnits(options.GetMaxWidth()), System.Math.Max(global::App.FamilyBuilder.ToInternalUnits(10.0), wall.Width - global::App.FamilyBuilder.ToInternalUnits(2.0)));
			var symbol = global::App.FamilyBuilder.GetOrLoadOpeningSymbol(document, options, depth);
			var level = (Autodesk.Revit.DB.Level)document.GetElement(wall.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.WALL_BASE_CONSTRAINT).AsElementId());
			var baseOffset = wall.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.WALL_BASE_OFFSET)?.AsDouble() ?? 0.0;
			var pickPoint = reference.GlobalPoint;
			var wallCurve = ((Autodesk.Revit.DB.LocationCurve)wall.Location).Curve;
			// Projecting the pick onto the location curve gives a point on the wall's location
			// line. If the projection returns null, the picked point is used unchanged.
			var pointOnCurve = wallCurve.Project(pickPoint)?.XYZPoint ?? pickPoint;
			Autodesk.Revit.DB.XYZ origin;
			if (options.GetUseLevelElevation())
			{
				origin = new Autodesk.Revit.DB.XYZ(pointOnCurve.X, pointOnCurve.Y, level.Elevation + baseOffset + global::App.FamilyBuilder.ToInternalUnits(options.GetElevationOffset()));
			}
			else
			{
				// Only the horizontal part of the face normal is kept. The origin then moves from
				// the picked point by half the depth against that normal, into the wall.
				var normal = new Autodesk.Revit.DB.XYZ(face.FaceNormal.X, face.FaceNormal.Y, 0.0);
				if (normal.GetLength() < 1E-06)
				{
					throw new System.InvalidOperationException(StringDecoder.Text308());
				}
				normal = normal.Normalize();
				var shifted = pickPoint - normal * (depth / 2.0);
				origin = new Autodesk.Revit.DB.XYZ(shifted.X, shifted.Y, level.Elevation + baseOffset + global::App.FamilyBuilder.ToInternalUnits(options.GetElevationOffset()));
			}
			// The angle comes from the straight line between the curve's end points, so on an arc
			// wall it follows the chord, not the tangent at the pick. A wall running along +Y
			// gives π/2.
			var direction = (wallCurve.GetEndPoint(1) - wallCurve.GetEndPoint(0)).Normalize();
			var angle = System.Math.Atan2(direction.Y, direction.X);
			using var transaction = new Autodesk.Revit.DB.Transaction(document, StringDecoder.Text309());
			transaction.Start();
			// An inactive symbol has to be activated before NewFamilyInstance, and regenerating
			// makes the activation take effect inside this transaction.
			if (!symbol.IsActive)
			{
				symbol.Activate();
				document.Regenerate();
			}
			var instance = document.Create.NewFamilyInstance(origin, symbol, level, Autodesk.Revit.DB.Structure.StructuralType.NonStructural);
			Autodesk.Revit.DB.ElementTransformUtils.RotateElement(document, instance.Id, Autodesk.Revit.DB.Line.CreateBound(origin, origin + Autodesk.Revit.DB.XYZ.BasisZ), angle);
			// Regenerating after the rotation lets the void cut see the instance in its final
			// position.
			document.Regenerate();
			Autodesk.Revit.DB.InstanceVoidCutUtils.AddInstanceVoidCut(document, wall, instance);
			EditOpeningsCommand.WriteOpeningParameters(instance, options);
			transaction.Commit();
			uiDocument.Selection.SetElementIds(new[]
			{
				instance.Id
			});
			return Autodesk.Revit.UI.Result.Succeeded;
		}
		catch (Autodesk.Revit.Exceptions.OperationCanceledException)
		{
			return Autodesk.Revit.UI.Result.Cancelled;
		}
		catch (System.Exception throwable)
		{
			message = throwable.ToString();
			Autodesk.Revit.UI.TaskDialog.Show(global::App.LocalizedText.Localize(StringDecoder.Text132()), throwable.Message);
			return Autodesk.Revit.UI.Result.Failed;
		}
	}

	internal static System.Collections.Generic.List<string> GetMaterialNames(Autodesk.Revit.DB.Document document)
	{
		return new Autodesk.Revit.DB.FilteredElementCollector(document).OfClass(typeof(Autodesk.Revit.DB.Material)).Cast<Autodesk.Revit.DB.Material>().Select(m => m.Name).OrderBy(n => n, System.StringComparer.CurrentCultureIgnoreCase).ToList();
	}

	/// <summary>
	/// Lets the pick accept only planar wall faces whose normal has almost no vertical component
	/// (|Z| &lt; 0.01), so curved faces and top or bottom faces are refused.
	/// </summary>
	private sealed class WallFaceFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
	{
		private Autodesk.Revit.DB.Document document;

		public WallFaceFilter(Autodesk.Revit.DB.Document document)
		{
			this.document = document;
		}

		public bool AllowElement(Autodesk.Revit.DB.Element e)
		{
			return e is Autodesk.Revit.DB.Wall;
		}

		public bool AllowReference(Autodesk.Revit.DB.Reference r, Autodesk.Revit.DB.XYZ p)
		{
			if (document.GetElement(r.ElementId) is Autodesk.Revit.DB.Wall)
			{
				Autodesk.Revit.DB.PlanarFace face = document.GetElement(r.ElementId).GetGeometryObjectFromReference(r) as Autodesk.Revit.DB.PlanarFace;
				if (face != null)
				{
					return System.Math.Abs(face.FaceNormal.Z) < 0.01;
				}
			}
			return false;
		}
	}
}
