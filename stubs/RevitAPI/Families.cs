// Stand-in for Autodesk's Revit API (RevitAPI.dll): walls with their faces, curves, family documents
// and loading, family instances, void cuts and materials. Not the real API; only what part 003 calls,
// doing the bookkeeping its callers rely on. The model file keeps a curve as its points: a line's two
// ends, or an arc's two ends and a point on it.
namespace Autodesk.Revit.DB
{
    public abstract partial class GeometryObject { }

    /// <summary>A face that is not planar (the side of an arc wall).</summary>
    public partial class Face : GeometryObject { }

    public partial class PlanarFace : Face
    {
        /// <summary>
        /// Keeps walls, curves, families, instances, void cuts and materials as named values in
        /// each element's data, and works out geometry such as wall faces, arc frames and nearest
        /// points from the stored curve points when it is asked for. Loading a family reads another
        /// model file but keeps only its name and whether it has a void extrusion. Placing,
        /// rotating and void cutting then work from those values. Changes go through Document.Add
        /// and Element.Set, so most calls need an open transaction.
        /// </summary>
        internal PlanarFace(XYZ normal, XYZ origin) { FaceNormal = normal; Origin = origin; }
        public XYZ FaceNormal { get; }
        public XYZ Origin { get; }
    }

    public partial class IntersectionResult
    {
        internal IntersectionResult(XYZ point) => XYZPoint = point;
        public XYZ XYZPoint { get; }
    }

    public abstract partial class Curve : GeometryObject
    {
        internal abstract List<XYZ> Points { get; }
        public XYZ GetEndPoint(int index) => index is 0 or 1 ? Points[index] : throw new Autodesk.Revit.Exceptions.ArgumentException("The index must be 0 or 1.");
        public abstract double Length { get; }
        /// <summary>The nearest point of the bounded curve.</summary>
        public abstract IntersectionResult Project(XYZ point);
        internal static Curve FromPoints(IList<XYZ> p) => p.Count == 2 ? Line.CreateBound(p[0], p[1]) : Arc.Create(p[0], p[1], p[2]);
    }

    public partial class Line : Curve
    {
        private readonly XYZ _start, _end;
        private Line(XYZ start, XYZ end) { _start = start; _end = end; }
        internal override List<XYZ> Points => new() { _start, _end };

        /// <summary>
        /// Here only ends within 1e-6 of each other are refused, with a plain ArgumentException.
        /// Revit refuses any line shorter than its short curve tolerance, which is much larger.
        /// </summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => endpoint1.IsAlmostEqualTo(endpoint2, 1e-6)
            ? throw new Autodesk.Revit.Exceptions.ArgumentException("The curve is too short.") : new Line(endpoint1, endpoint2);

        public XYZ Direction => (_end - _start).Normalize();
        public override double Length => _start.DistanceTo(_end);

        public override IntersectionResult Project(XYZ point)
        {
            var t = Math.Clamp((point - _start).DotProduct(Direction), 0, Length);
            var nearest = _start + Direction * t;
            return new IntersectionResult(nearest);
        }
    }

    public partial class Arc : Curve
    {
        private readonly XYZ _end0, _end1, _through, _x, _y;
        private Arc(XYZ end0, XYZ end1, XYZ through, XYZ center, XYZ normal)
        {
            (_end0, _end1, _through, Center, Radius) = (end0, end1, through, center, end0.DistanceTo(center));
            _x = (end0 - center).Normalize();
            _y = normal.CrossProduct(_x);
            // The arc runs from end0 through the given point to end1: turn the frame when it does not.
            if (Angle(through) > Angle(end1)) { Normal = -normal; _y = -_y; } else Normal = normal;
        }

        internal override List<XYZ> Points => new() { _end0, _end1, _through };
        internal XYZ Center { get; }
        internal double Radius { get; }
        internal XYZ Normal { get; }
        private double Sweep => Angle(_end1);
        public override double Length => Radius * Sweep;

        /// <summary>The circle through three points, from the first to the second through the third.</summary>
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            XYZ u = end1 - end0, v = pointOnArc - end0, w = u.CrossProduct(v);
            if (w.GetLength() < 1e-9) throw new Autodesk.Revit.Exceptions.ArgumentException("The points lie on one line.");
            var center = end0 + (v.CrossProduct(w) * u.DotProduct(u) + w.CrossProduct(u) * v.DotProduct(v)) / (2 * w.DotProduct(w));
            return new Arc(end0, end1, pointOnArc, center, w.Normalize());
        }

        private double Angle(XYZ p)
        {
            var d = p - Center;
            var a = Math.Atan2(d.DotProduct(_y), d.DotProduct(_x));
            return a < -1e-12 ? a + 2 * Math.PI : Math.Max(a, 0);
        }

        public override IntersectionResult Project(XYZ point)
        {
            var d = point - Center;
            var inPlane = d - Normal * d.DotProduct(Normal);
            XYZ nearest;
            if (!inPlane.IsZeroLength() && Angle(Center + inPlane) <= Sweep) nearest = Center + inPlane.Normalize() * Radius;
            else nearest = point.DistanceTo(_end0) <= point.DistanceTo(_end1) ? _end0 : _end1;
            return new IntersectionResult(nearest);
        }
    }

    public partial class CurveArray : IEnumerable<Curve>
    {
        private readonly List<Curve> _items = new();
        public int Size => _items.Count;
        public void Append(Curve curve) => _items.Add(curve);
        public IEnumerator<Curve> GetEnumerator() => _items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class CurveArrArray : IEnumerable<CurveArray>
    {
        private readonly List<CurveArray> _items = new();
        public int Size => _items.Count;
        public void Append(CurveArray array) => _items.Add(array);
        public IEnumerator<CurveArray> GetEnumerator() => _items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Plane
    {
        private Plane(XYZ normal, XYZ origin) { Normal = normal; Origin = origin; }
        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new(normal.Normalize(), origin);
        public XYZ Normal { get; }
        public XYZ Origin { get; }
    }

    public abstract partial class Location
    {
        internal Location(Element owner) => Owner = owner;
        internal Element Owner { get; }
    }

    public partial class LocationPoint : Location
    {
        internal LocationPoint(Element owner) : base(owner) { }
        public XYZ Point => Owner.Get<XYZ>(nameof(LocationPoint))!;
        /// <summary>The angle about Z, in radians, that the element has been turned by.</summary>
        public double Rotation => Owner.Get<double>(nameof(Rotation));
    }

    public partial class LocationCurve : Location
    {
        internal LocationCurve(Element owner) : base(owner) { }
        public Curve Curve => Curve.FromPoints(Owner.Get<List<XYZ>>(nameof(LocationCurve))!);
    }

    public partial class Element
    {
        public Location? Location => Data.ContainsKey(nameof(LocationPoint)) ? new LocationPoint(this)
            : Data.ContainsKey(nameof(LocationCurve)) ? new LocationCurve(this) : null;

        /// <summary>For a face pick on a wall: the wall face at the picked point.</summary>
        public GeometryObject? GetGeometryObjectFromReference(Reference reference)
            => reference.GlobalPoint != null && this is Wall wall ? wall.FaceAt(reference.GlobalPoint) : null;
    }

    public partial class ElementType
    {
        public string FamilyName => Get<string>(nameof(FamilyName)) ?? "";
    }

    public partial class Wall : Element
    {
        internal Wall() => SetCategory(BuiltInCategory.OST_Walls);
        public double Width => Get<double>(nameof(Width));

        /// <summary>A wall along the curve on the level, raised by the base offset (a test builds it).</summary>
        internal static Wall Create(Document document, Curve curve, ElementId levelId, double width, double height, double baseOffset = 0)
        {
            var wall = document.Add(new Wall());
            wall.Data[nameof(LocationCurve)] = curve.Points;
            wall.Data[nameof(Width)] = width;
            wall.Data[nameof(LevelId)] = levelId;
            wall.AddParameter("Base Constraint", StorageType.ElementId, levelId, BuiltInParameter.WALL_BASE_CONSTRAINT);
            wall.AddParameter("Base Offset", StorageType.Double, baseOffset, BuiltInParameter.WALL_BASE_OFFSET, spec: SpecTypeId.Length.TypeId);
            wall.AddParameter("Unconnected Height", StorageType.Double, height, BuiltInParameter.WALL_USER_HEIGHT_PARAM, spec: SpecTypeId.Length.TypeId);
            return wall;
        }

        /// <summary>The face nearest the point: a side, an end (straight walls), the top or the bottom.
        /// The sides of an arc wall are curved faces.</summary>
        internal Face FaceAt(XYZ p)
        {
            // The stub picks whichever face lies nearest the picked point. Revit returns the face
            // that the reference itself names.
            var curve = ((LocationCurve)Location!).Curve;
            var bottom = ((Document.GetElement(get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT)!.AsElementId()) as Level)?.Elevation ?? 0)
                + get_Parameter(BuiltInParameter.WALL_BASE_OFFSET)!.AsDouble();
            var top = bottom + get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM)!.AsDouble();
            var onCurve = curve.Project(new XYZ(p.X, p.Y, curve.GetEndPoint(0).Z)).XYZPoint;
            var side = new XYZ(p.X - onCurve.X, p.Y - onCurve.Y, 0);
            var faces = new List<(double Distance, Func<Face> Face)>
            {
                (Math.Abs(p.Z - top), () => new PlanarFace(XYZ.BasisZ, new XYZ(p.X, p.Y, top))),
                (Math.Abs(p.Z - bottom), () => new PlanarFace(-XYZ.BasisZ, new XYZ(p.X, p.Y, bottom))),
            };
            if (curve is Line line)
            {
                var left = XYZ.BasisZ.CrossProduct(line.Direction);
                var normal = side.DotProduct(left) >= 0 ? left : -left;
                var along = (p - line.GetEndPoint(0)).DotProduct(line.Direction);
                faces.Add((Math.Abs(Math.Abs(side.DotProduct(left)) - Width / 2), () => new PlanarFace(normal, onCurve + normal * (Width / 2))));
                faces.Add((Math.Abs(along), () => new PlanarFace(-line.Direction, line.GetEndPoint(0))));
                faces.Add((Math.Abs(along - line.Length), () => new PlanarFace(line.Direction, line.GetEndPoint(1))));
            }
            else faces.Add((Math.Abs(side.GetLength() - Width / 2), () => new Face()));
            return faces.MinBy(f => f.Distance).Face();
        }
    }

    public partial class Material : Element
    {
        internal Material() => SetCategory(BuiltInCategory.OST_Materials);

        public static ElementId Create(Document document, string name)
        {
            if (string.IsNullOrWhiteSpace(name) || new FilteredElementCollector(document).OfClass(typeof(Material)).Any(m => m.Name == name))
                throw new Autodesk.Revit.Exceptions.ArgumentException("The name is empty or already used by another material: " + name);
            var material = document.Add(new Material());
            material.Data[nameof(Name)] = name;
            return material.Id;
        }
    }

    public partial class SketchPlane : Element
    {
        internal SketchPlane() { }

        public static SketchPlane Create(Document document, Plane plane)
        {
            var sketch = document.Add(new SketchPlane());
            sketch.Data[nameof(Plane.Normal)] = plane.Normal;
            sketch.Data[nameof(Plane.Origin)] = plane.Origin;
            return sketch;
        }

        public Plane GetPlane() => Plane.CreateByNormalAndOrigin(Get<XYZ>(nameof(Plane.Normal))!, Get<XYZ>(nameof(Plane.Origin))!);
    }

    /// <summary>A solid or void extrusion in a family: its profile loops, extruded along the sketch
    /// plane's normal from 0 to EndOffset.</summary>
    public partial class Extrusion : Element
    {
        internal Extrusion() => SetCategory(BuiltInCategory.OST_GenericModel);
        public bool IsSolid => Get<bool>(nameof(IsSolid));
        public double EndOffset => Get<double>(nameof(EndOffset));
        internal List<List<List<XYZ>>> Profile => Get<List<List<List<XYZ>>>>(nameof(Profile))!;
    }

    /// <summary>A loaded family in a project, or the family that a family document defines.</summary>
    public partial class Family : Element
    {
        internal Family() { }
        internal bool HasVoids => Get<bool>(nameof(HasVoids));
        public ISet<ElementId> GetFamilySymbolIds()
            => new FilteredElementCollector(Document).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().Where(s => s.FamilyId == Id).Select(s => s.Id).ToHashSet();
    }

    public partial class FamilySymbol : ElementType
    {
        internal FamilySymbol() => SetCategory(BuiltInCategory.OST_GenericModel);
        internal ElementId FamilyId => Get<ElementId>(nameof(FamilyId)) ?? ElementId.InvalidElementId;
        public Family Family => (Family)Document.GetElement(FamilyId)!;
        public bool IsActive => Get<bool>(nameof(IsActive));
        public void Activate() => Set(nameof(IsActive), true);
        internal override bool DependsOn(ElementId id) => FamilyId == id;
    }

    public partial class FamilyInstance : Element
    {
        internal FamilyInstance() => SetCategory(BuiltInCategory.OST_GenericModel);
        public FamilySymbol Symbol => (FamilySymbol)Document.GetElement(GetTypeId())!;
        /// <summary>The elements this instance's voids cut.</summary>
        internal List<ElementId> Cuts => Get<List<ElementId>>(nameof(Cuts)) ?? new List<ElementId>();
        internal override bool DependsOn(ElementId id) => GetTypeId() == id;
    }

    public static partial class ElementTransformUtils
    {
        /// <summary>Turns a point-placed element about the (vertical) axis; its rotation grows by the angle.</summary>
        public static void RotateElement(Document document, ElementId elementId, Line axis, double angle)
        {
            // Only elements placed by a point can be turned here. Revit also rotates elements
            // placed by a curve, such as walls.
            var element = document.GetElement(elementId);
            if (element?.Location is not LocationPoint location) throw new Autodesk.Revit.Exceptions.ArgumentException("The element cannot be rotated.");
            var rotation = Transform.CreateRotationAtPoint(axis.Direction, angle, axis.GetEndPoint(0));
            element.Set(nameof(LocationPoint), rotation.OfPoint(location.Point));
            element.Set(nameof(LocationPoint.Rotation), location.Rotation + angle);
        }
    }

    public static partial class InstanceVoidCutUtils
    {
        /// <summary>Lets the instance's unattached voids cut the wall; an instance without voids cannot cut.</summary>
        public static void AddInstanceVoidCut(Document document, Element element, Element cuttingInstance)
        {
            // The stub checks only that the family has a void extrusion and that the target is a
            // wall. It never reads the family's cut-with-voids parameter, which in Revit decides
            // whether the loaded family's voids are free to cut. Revit also lets void instances
            // cut hosts other than walls.
            if (cuttingInstance is not FamilyInstance instance || !instance.Symbol.Family.HasVoids)
                throw new Autodesk.Revit.Exceptions.ArgumentException("The cutting instance has no unattached voids.");
            if (element is not Wall) throw new Autodesk.Revit.Exceptions.ArgumentException("The element cannot be cut with a void instance.");
            if (!instance.Cuts.Contains(element.Id)) instance.Set(nameof(FamilyInstance.Cuts), instance.Cuts.Append(element.Id).ToList());
        }

        public static ICollection<ElementId> GetElementsBeingCut(Element cuttingInstance)
            => (cuttingInstance as FamilyInstance)?.Cuts.Where(cuttingInstance.Document.Contains).ToList() ?? new List<ElementId>();
    }

    public partial class SaveAsOptions
    {
        public bool Compact { get; set; }
    }

    public partial class Document
    {
        public Autodesk.Revit.Creation.Document Create => new(this);
        public Autodesk.Revit.Creation.FamilyItemFactory FamilyCreate => IsFamilyDocument ? new(this)
            : throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is not a family document.");
        public Family? OwnerFamily => IsFamilyDocument ? AllElements.OfType<Family>().FirstOrDefault() : null;

        public Element? GetElement(Reference reference) => GetElement(reference.ElementId);

        /// <summary>Loads a family file under its file name, with one type of the same name. False, and
        /// no family, when a family of that name is already loaded.</summary>
        public bool LoadFamily(string filename, out Family family)
        {
            // Only the family's name and whether it has a void extrusion come across. Revit loads
            // the family's types, parameters and geometry as well.
            AssertModifiable();
            var name = Path.GetFileNameWithoutExtension(filename);
            family = null!;
            if (!File.Exists(filename)) throw new Autodesk.Revit.Exceptions.FileNotFoundException("The family file does not exist: " + filename);
            if (AllElements.OfType<Family>().Any(f => f.Name == name)) return false;
            var source = ModelFile.Open(Application, filename);
            if (!source.IsFamilyDocument) throw new Autodesk.Revit.Exceptions.ArgumentException("The file is not a family: " + filename);
            family = Add(new Family());
            family.Data[nameof(Element.Name)] = name;
            family.Data[nameof(Family.HasVoids)] = source.AllElements.OfType<Extrusion>().Any(e => !e.IsSolid);
            var symbol = Add(new FamilySymbol());
            symbol.Data[nameof(Element.Name)] = name;
            symbol.Data[nameof(FamilySymbol.FamilyName)] = name;
            symbol.Data[nameof(FamilySymbol.FamilyId)] = family.Id;
            return true;
        }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    using Autodesk.Revit.DB;

    public partial class Application
    {
        /// <summary>A new family document; its owner family has the allow-cut-with-voids parameter, off.</summary>
        public Document NewFamilyDocument(string templateFileName)
        {
            // Only checks that the template file exists and never reads what is in it. Revit
            // builds the family document from the template.
            if (!File.Exists(templateFileName)) throw new Autodesk.Revit.Exceptions.FileNotFoundException("The template does not exist: " + templateFileName);
            var document = new Document(this, isFamily: true);
            var family = document.Add(new Family(), loading: true);
            family.AddParameter("Cut with Voids When Loaded", StorageType.Integer, 0, BuiltInParameter.FAMILY_ALLOW_CUT_WITH_VOIDS);
            return document;
        }
    }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;

    public partial class Document
    {
        private readonly Autodesk.Revit.DB.Document _document;
        internal Document(Autodesk.Revit.DB.Document document) => _document = document;

        /// <summary>Places an instance of an active symbol at the point, on the level, unrotated.</summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, StructuralType structuralType)
        {
            // The structural type argument is ignored here. Revit uses it to set up the new
            // instance.
            if (!symbol.IsActive) throw new Autodesk.Revit.Exceptions.ArgumentException("The symbol is not active.");
            var instance = _document.Add(new FamilyInstance());
            instance.Data["TypeId"] = symbol.Id;
            instance.Data[nameof(Element.LevelId)] = level.Id;
            instance.Data[nameof(LocationPoint)] = location;
            instance.Data[nameof(LocationPoint.Rotation)] = 0.0;
            instance.AddParameter("Comments", StorageType.String, null, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS);
            return instance;
        }
    }

    public partial class FamilyItemFactory
    {
        private readonly Autodesk.Revit.DB.Document _document;
        internal FamilyItemFactory(Autodesk.Revit.DB.Document document) => _document = document;

        /// <summary>Extrudes closed loops lying in the sketch plane; isSolid false makes a void.</summary>
        public Extrusion NewExtrusion(bool isSolid, CurveArrArray profile, SketchPlane sketchPlane, double end)
        {
            var plane = sketchPlane.GetPlane();
            var loops = profile.Select(loop => loop.ToList()).ToList();
            bool OnPlane(XYZ p) => Math.Abs((p - plane.Origin).DotProduct(plane.Normal)) < 1e-6;
            bool Closed(List<Curve> loop) => loop.Count > 0 && loop.Select((c, i) => c.GetEndPoint(1).IsAlmostEqualTo(loop[(i + 1) % loop.Count].GetEndPoint(0), 1e-6)).All(x => x);
            if (loops.Count == 0 || Math.Abs(end) < 1e-9 || !loops.All(Closed) || !loops.SelectMany(l => l).SelectMany(c => c.Points).All(OnPlane))
                throw new Autodesk.Revit.Exceptions.ArgumentException("The profile is not closed loops in the sketch plane.");
            var extrusion = _document.Add(new Extrusion());
            extrusion.Data[nameof(Extrusion.IsSolid)] = isSolid;
            extrusion.Data[nameof(Extrusion.EndOffset)] = end;
            extrusion.Data[nameof(Extrusion.Profile)] = loops.Select(l => l.Select(c => c.Points).ToList()).ToList();
            extrusion.AddParameter("Material", StorageType.ElementId, ElementId.InvalidElementId, BuiltInParameter.MATERIAL_ID_PARAM);
            return extrusion;
        }
    }
}
