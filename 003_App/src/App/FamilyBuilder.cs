/*
 * Finds or builds the opening family for a given set of options and loads it into a project
 * document. GetOrLoadOpeningSymbol first reuses a family already in the project with the computed
 * name, then a cached .rfa file kept per product version, and only when both are missing does it
 * call CreateFamily. CreateFamily opens a new family from a template, adds a void extrusion of the
 * opening profile and, when centering on the wall is set, solid jamb pieces. It saves the family
 * to the cache path. Lengths in the options are millimetres, and ToInternalUnits converts them for
 * the API.
 */
using System;
using System.IO;
using System.Linq;
using App.Strings;
using Autodesk.Revit.DB;

namespace App
{
    internal static class FamilyBuilder
    {
        /// <summary>
        /// Returns the first symbol of the family; the caller is responsible for activating it.
        /// </summary>
        internal static FamilySymbol GetOrLoadOpeningSymbol(Document document, OpeningOptions specification, double width)
        {
            string version = document.Application.VersionNumber;
            // The name joins the options summary with the width in millimetres (feet × 304.8,
            // rounded); for example, 0.8136 ft becomes 248. Safe then turns every other character
            // into an underscore.
            string name = StringDecoder.Text138() + Safe(specification.ToSummary() + StringDecoder.Text139() + System.Math.Round(width * 304.8));
            // A family already in the document with this exact name is reused without touching the
            // disk.
            FamilySymbol loaded = new FilteredElementCollector(document).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().FirstOrDefault(symbol => symbol.FamilyName == name);
            if (loaded != null) return loaded;

            // The cache folder ends in the product version number, so each version keeps its own
            // family files.
            string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringDecoder.Text140(), StringDecoder.Text68(), StringDecoder.Text141(), version);
            Directory.CreateDirectory(directory);
            string path = Path.Combine(directory, name + ".rfa");
            // An existing file is reused as it is, so options that map to the same name share one
            // file.
            if (!File.Exists(path)) CreateFamily(document.Application, version, path, name, specification, width);
            Family loadedFamily;
            // LoadFamily returns false when a family of that name is already loaded, so the code
            // looks it up by name instead; First throws if no such family exists.
            using (Transaction transaction = new(document, StringDecoder.Text143())) { transaction.Start(); if (!document.LoadFamily(path, out loadedFamily)) loadedFamily = new FilteredElementCollector(document).OfClass(typeof(Family)).Cast<Family>().First(existing => existing.Name == name); transaction.Commit(); }
            return (FamilySymbol)document.GetElement(loadedFamily.GetFamilySymbolIds().First());
        }

        /// <summary>
        /// The depth argument is the width passed to GetOrLoadOpeningSymbol, and it sets how far
        /// the void reaches along Y.
        /// </summary>
        private static void CreateFamily(Autodesk.Revit.ApplicationServices.Application app, string version, string path, string name, OpeningOptions specification, double depth)
        {
            string commonDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string template = Path.Combine(commonDirectory, StringDecoder.Text144(), StringDecoder.Text145() + version, StringDecoder.Text146(), StringDecoder.Text147(), StringDecoder.Text148());
            // A missing template stops the command with FileNotFoundException before any family
            // document is opened.
            if (!File.Exists(template)) throw new FileNotFoundException(StringDecoder.Text149(), template);
            Document doc = app.NewFamilyDocument(template);
            try
            {
                using (Transaction t = new(doc, StringDecoder.Text150()))
                {
                    t.Start();
                    // The built-in allow-cut-with-voids parameter is set to 1 only when it exists
                    // and is writable.
                    Parameter hostParameter = doc.OwnerFamily.get_Parameter(BuiltInParameter.FAMILY_ALLOW_CUT_WITH_VOIDS);
                    if (hostParameter != null && !hostParameter.IsReadOnly) hostParameter.Set(1);
                    // The sketch plane faces +Y and sits at y = -depth/2, so extruding by depth
                    // centres the void on the origin, from -depth/2 to +depth/2. The first
                    // argument false makes it a void.
                    SketchPlane plane = SketchPlane.Create(doc, Plane.CreateByNormalAndOrigin(XYZ.BasisY, new XYZ(0, -depth / 2, 0)));
                    CurveArrArray profile = new();
                    profile.Append(Profile(specification, -depth / 2));
                    doc.FamilyCreate.NewExtrusion(false, profile, plane, depth);
                    if (specification.GetCenterOnWall()) CreateJamb(doc, specification, depth);
                    t.Commit();
                }
                // Saving happens outside the transaction; the finally block closes the family
                // document unsaved even if building or saving fails.
                doc.SaveAs(path, new SaveAsOptions { OverwriteExistingFile = true, Compact = true });
            }
            finally { doc.Close(false); }
        }

        private static void CreateJamb(Document doc, OpeningOptions specification, double depth)
        {
            double width = ToInternalUnits(specification.GetWidth());
            double height = ToInternalUnits(specification.GetHeight());
            // Piece thickness is limited to a quarter of the smaller side; for example, width
            // 1000, height 2000 and depth 50 give min(50, 250) = 50 mm.
            double outer = Math.Min(ToInternalUnits(specification.GetDepth()), Math.Min(width, height) / 4);
            // The transition is the arch rise: 0 for Unset, half the width for Active (a full
            // semicircle) and the sill height otherwise. This is the same rule Profile uses.
            double transition = specification.GetMode() == ItemState.Unset ? 0 : ToInternalUnits(specification.GetMode() == ItemState.Active ? specification.GetWidth() / 2 : specification.GetSillHeight());
            double side = height - transition;
            double start = -depth / 2;
            SketchPlane plane = SketchPlane.Create(doc, Plane.CreateByNormalAndOrigin(XYZ.BasisY, new XYZ(0, start, 0)));
            // Two side posts rise from the base to where the head begins, but never less than the
            // piece thickness.
            Extrude(doc, plane, Rectangle(-width / 2, -width / 2 + outer, 0, Math.Max(outer, side), start), depth, specification.GetPostMaterial());
            Extrude(doc, plane, Rectangle(width / 2 - outer, width / 2, 0, Math.Max(outer, side), start), depth, specification.GetPostMaterial());
            Extrude(doc, plane, Rectangle(-width / 2 + outer, width / 2 - outer, 0, outer, start), depth, specification.GetSillMaterial());
            // An Unset head is a flat strip at the top; other modes use a curved band from Arched.
            if (specification.GetMode() == ItemState.Unset) Extrude(doc, plane, Rectangle(-width / 2 + outer, width / 2 - outer, height - outer, height, start), depth, specification.GetHeadMaterial());
            else Extrude(doc, plane, Arched(width, height, transition, outer, start), depth, specification.GetHeadMaterial());
            if (!specification.GetUseLevelElevation())
            {
                // The front reveal is a solid copy of the opening profile on the +Y face. It is at
                // most half the depth thick, so it never crosses the centre.
                double trim = Math.Min(outer, depth / 2);
                SketchPlane front = SketchPlane.Create(doc, Plane.CreateByNormalAndOrigin(XYZ.BasisY, new XYZ(0, depth / 2 - trim, 0)));
                CurveArrArray profile = new();
                profile.Append(Profile(specification, depth / 2 - trim));
                Extrusion reveal = doc.FamilyCreate.NewExtrusion(true, profile, front, trim);
                SetMaterial(doc, reveal, specification.GetRevealMaterial());
            }
        }

        private static void Extrude(Document doc, SketchPlane plane, CurveArray profile, double depth, string material)
        {
            CurveArrArray arrays = new(); arrays.Append(profile);
            Extrusion extrusion = doc.FamilyCreate.NewExtrusion(true, arrays, plane, depth);
            SetMaterial(doc, extrusion, material);
        }

        private static void SetMaterial(Document doc, Element element, string material)
        {
            // A blank name leaves the element's material unchanged.
            if (string.IsNullOrWhiteSpace(material)) return;
            // Names are matched without regard to case; if none matches, a new material with that
            // name is created in the family.
            Material existing = new FilteredElementCollector(doc).OfClass(typeof(Material)).Cast<Material>().FirstOrDefault(m => m.Name.Equals(material, StringComparison.OrdinalIgnoreCase));
            if (existing == null) existing = (Material)doc.GetElement(Material.Create(doc, material));
            Parameter parameter = element.get_Parameter(BuiltInParameter.MATERIAL_ID_PARAM);
            if (parameter != null && !parameter.IsReadOnly) parameter.Set(existing.Id);
        }

        /// <summary>
        /// Builds a closed four-line loop in the XZ plane at the given y, running counterclockwise
        /// when seen along -Y.
        /// </summary>
        private static CurveArray Rectangle(double left, double right, double bottom, double top, double y)
        {
            CurveArray c = new();
            XYZ p1 = new(left, y, bottom), p2 = new(right, y, bottom), p3 = new(right, y, top), p4 = new(left, y, top);
            c.Append(Line.CreateBound(p1, p2)); c.Append(Line.CreateBound(p2, p3)); c.Append(Line.CreateBound(p3, p4)); c.Append(Line.CreateBound(p4, p1));
            return c;
        }

        /// <summary>
        /// Builds a closed band: an outer arc from right to left through the crown, a step inward
        /// by r, an inner arc through a point r below the crown, and a step back out.
        /// </summary>
        private static CurveArray Arched(double width, double height, double radius, double r, double y)
        {
            double side = height - radius, left = -width / 2, right = width / 2, rl = left + r, rr = right - r;
            CurveArray c = new(); XYZ a = new(right, y, side), b = new(left, y, side), l = new(rl, y, side), m = new(rr, y, side);
            c.Append(Arc.Create(a, b, new XYZ(0, y, height))); c.Append(Line.CreateBound(b, l)); c.Append(Arc.Create(l, m, new XYZ(0, y, height - r))); c.Append(Line.CreateBound(m, a));
            return c;
        }

        private static CurveArray Profile(OpeningOptions specification, double y)
        {
            // Example: width 1000, height 2000, Active gives radius 500 and side 1500, so the arc
            // from (±500, 1500) through (0, 2000) is a semicircle. Unset gives a plain rectangle.
            double width = ToInternalUnits(specification.GetWidth()), height = ToInternalUnits(specification.GetHeight()), radius = specification.GetMode() == ItemState.Unset ? 0 : ToInternalUnits(specification.GetMode() == ItemState.Active ? specification.GetWidth() / 2 : specification.GetSillHeight()), side = height - radius, left = -width / 2, right = width / 2;
            CurveArray c = new(); XYZ p1 = new(left, y, 0), p2 = new(right, y, 0), p3 = new(right, y, side), p4 = new(left, y, side);
            c.Append(Line.CreateBound(p1, p2)); c.Append(Line.CreateBound(p2, specification.GetMode() == ItemState.Unset ? new XYZ(right, y, height) : p3));
            if (specification.GetMode() == ItemState.Unset) { c.Append(Line.CreateBound(new XYZ(right, y, height), new XYZ(left, y, height))); c.Append(Line.CreateBound(new XYZ(left, y, height), p1)); }
            else { c.Append(Arc.Create(p3, p4, new XYZ(0, y, height))); c.Append(Line.CreateBound(p4, p1)); }
            return c;
        }

        /// <summary>
        /// Option values are millimetres; the API takes internal length units.
        /// </summary>
        internal static double ToInternalUnits(double value) { return UnitUtils.ConvertToInternalUnits(value, UnitTypeId.Millimeters); }
        /// <summary>
        /// The output keeps the input length, so each character maps to exactly one output
        /// character.
        /// </summary>
        private static string Safe(string value) { return new string(value.Select(item => char.IsLetterOrDigit(item) || item == '_' ? item : '_').ToArray()); }
    }
}
