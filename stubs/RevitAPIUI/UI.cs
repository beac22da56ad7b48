// Stand-in for Autodesk's Revit API (RevitAPIUI.dll). Not the real API. The user's part is played on
// the console: dialogs print to standard output and read their answer from standard input, and the
// ribbon keeps what was created so that the host can print it.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// The UI API is played on the console. A TaskDialog prints its text and reads one button name
    /// from standard input. Selection reads element ids line by line, with a point for face picks.
    /// The ribbon classes only record what is created, so the host can print it. A UIDocument
    /// shares its ActiveView with its Document and holds one Selection over it.
    /// </summary>
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public partial class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) => Application = application;
        public UIApplication Application { get; }
    }

    public partial class UIApplication
    {
        public UIApplication(Autodesk.Revit.ApplicationServices.Application application) => Application = application;
        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public UIDocument? ActiveUIDocument { get; set; }
    }

    public partial class UIDocument
    {
        public UIDocument(Document document) { Document = document; Selection = new Selection.Selection(document); }
        public Document Document { get; }
        public Selection.Selection Selection { get; }
        public View ActiveView { get => Document.ActiveView; set => Document.ActiveView = value; }
    }

    [Flags]
    public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }

    public enum TaskDialogResult { None = 0, Ok = 1, Cancel = 2, Retry = 4, Yes = 6, No = 7, Close = 8 }

    /// <summary>Prints the dialog; with buttons, reads the answer as a line such as Yes or No.
    /// End of input, or an answer that is not one of its buttons, means Cancel.</summary>
    public partial class TaskDialog
    {
        public TaskDialog(string title) => Title = title;
        public string Title { get; }
        public string MainInstruction { get; set; } = "";
        public string MainContent { get; set; } = "";
        public TaskDialogCommonButtons CommonButtons { get; set; } = TaskDialogCommonButtons.Close;

        public static TaskDialogResult Show(string title, string mainInstruction)
            => new TaskDialog(title) { MainInstruction = mainInstruction }.Show();

        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons)
            => new TaskDialog(title) { MainInstruction = mainInstruction, CommonButtons = buttons }.Show();

        public TaskDialogResult Show()
        {
            Console.WriteLine("[" + Title + "] " + MainInstruction);
            if (MainContent.Length > 0) Console.WriteLine(MainContent);
            var choices = Enum.GetValues<TaskDialogCommonButtons>().Where(b => b != 0 && CommonButtons.HasFlag(b)).ToList();
            // A dialog whose only button is Ok or Close returns that button at once without
            // reading input, where Revit waits for a click.
            if (choices.Count <= 1 && (CommonButtons & (TaskDialogCommonButtons.Ok | TaskDialogCommonButtons.Close)) != 0)
                return choices.Count == 0 ? TaskDialogResult.Close : Enum.Parse<TaskDialogResult>(choices[0].ToString());
            Console.WriteLine("(" + string.Join("/", choices) + ")");
            var answer = Console.In.ReadLine()?.Trim();
            var picked = choices.FirstOrDefault(b => string.Equals(b.ToString(), answer, StringComparison.OrdinalIgnoreCase));
            return picked == 0 ? TaskDialogResult.Cancel : Enum.Parse<TaskDialogResult>(picked.ToString());
        }
    }

    /// <summary>Ribbon: keeps the tabs, panels and buttons that an application creates at start-up.</summary>
    public partial class UIControlledApplication
    {
        public UIControlledApplication(Autodesk.Revit.ApplicationServices.Application application) => ControlledApplication = application;
        public Autodesk.Revit.ApplicationServices.Application ControlledApplication { get; }
        public List<string> Tabs { get; } = new();
        public List<RibbonPanel> Panels { get; } = new();

        public void CreateRibbonTab(string tabName)
        {
            if (Tabs.Contains(tabName)) throw new Autodesk.Revit.Exceptions.ArgumentException("The tab already exists: " + tabName);
            Tabs.Add(tabName);
        }

        public RibbonPanel CreateRibbonPanel(string panelName) => CreateRibbonPanel("Add-Ins", panelName);

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (tabName != "Add-Ins" && !Tabs.Contains(tabName)) throw new Autodesk.Revit.Exceptions.ArgumentException("No such tab: " + tabName);
            var panel = new RibbonPanel(tabName, panelName);
            Panels.Add(panel);
            return panel;
        }
    }

    public partial class RibbonPanel
    {
        internal RibbonPanel(string tab, string name) { Tab = tab; Name = name; }
        public string Tab { get; }
        public string Name { get; }
        public List<RibbonItem> Items { get; } = new();

        public RibbonItem AddItem(RibbonItemData data)
        {
            // Only PushButtonData is handled: other item data fails this cast, where Revit would
            // add that kind of item.
            var item = new PushButton((PushButtonData)data);
            Items.Add(item);
            return item;
        }
    }

    public abstract partial class RibbonItemData
    {
        protected RibbonItemData(string name, string text) { Name = name; Text = text; }
        public string Name { get; }
        public string Text { get; set; }
        public string? ToolTip { get; set; }
    }

    public partial class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; }
        public string ClassName { get; }
        // ImageSource in the real API; the stand-in has no WPF, so it keeps the object as given.
        public object? Image { get; set; }
        public object? LargeImage { get; set; }
    }

    public partial class RibbonItem
    {
        public string Name { get; protected init; } = "";
        public string ItemText { get; set; } = "";
        public string? ToolTip { get; set; }
    }

    public partial class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData data) { Data = data; Name = data.Name; ItemText = data.Text; ToolTip = data.ToolTip; }
        public PushButtonData Data { get; }
        public string ClassName => Data.ClassName;
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Nothing, Element, PointOnElement, Edge, Face, LinkedElement, Subelement }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    /// <summary>Reads what the user picks from standard input: one element id a line, and for a face
    /// also the point on it, as "id x y z". End of input cancels the pick.</summary>
    public partial class Selection
    {
        private readonly Document _document;
        private List<ElementId> _selected = new();
        internal Selection(Document document) => _document = document;

        public ICollection<ElementId> GetElementIds() => _selected.Where(_document.Contains).ToList();
        public void SetElementIds(ICollection<ElementId> ids) => _selected = ids.ToList();

        public Reference PickObject(ObjectType objectType) => PickObject(objectType, null, "");
        public Reference PickObject(ObjectType objectType, string statusPrompt) => PickObject(objectType, null, statusPrompt);
        public Reference PickObject(ObjectType objectType, ISelectionFilter? filter) => PickObject(objectType, filter, "");

        public Reference PickObject(ObjectType objectType, ISelectionFilter? filter, string statusPrompt)
        {
            while (true)
            {
                Console.WriteLine("Pick " + objectType + (statusPrompt.Length > 0 ? ": " + statusPrompt : ""));
                var reference = Read(objectType, Console.In.ReadLine());
                if (reference != null && Allowed(reference, filter, objectType)) return reference;
            }
        }

        public IList<Reference> PickObjects(ObjectType objectType) => PickObjects(objectType, null, "");
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter? filter) => PickObjects(objectType, filter, "");

        /// <summary>Reads ids until an empty line ends the pick; end of input cancels it.</summary>
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter? filter, string statusPrompt)
        {
            Console.WriteLine("Pick " + objectType + "s, then an empty line" + (statusPrompt.Length > 0 ? ": " + statusPrompt : ""));
            var picked = new List<Reference>();
            while (true)
            {
                var line = Console.In.ReadLine();
                if (line == null) throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user cancelled the pick.");
                if (line.Trim().Length == 0) return picked;
                var reference = Read(objectType, line);
                if (reference != null && Allowed(reference, filter, objectType)) picked.Add(reference);
            }
        }

        // A whole-element pick asks only AllowElement; AllowReference decides sub-element picks (faces, points).
        private static bool Allowed(Reference reference, ISelectionFilter? filter, ObjectType objectType)
            => filter == null || (filter.AllowElement(reference.Element) && (objectType == ObjectType.Element || filter.AllowReference(reference, reference.GlobalPoint)));

        private Reference? Read(ObjectType objectType, string? line)
        {
            if (line == null) throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user cancelled the pick.");
            var parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || !long.TryParse(parts[0], out var id) || _document.GetElement(new ElementId(id)) is not { } element) return null;
            var point = parts.Length >= 4
                ? new XYZ(double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture), double.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture), double.Parse(parts[3], System.Globalization.CultureInfo.InvariantCulture))
                : null;
            if (objectType == ObjectType.Face && point == null) return null;
            return new Reference(element, point);
        }
    }
}
