// The host example: does Revit's part for one command run, no more. Not Revit.
//   RevitHost <manifest.addin> <command or application class> <model.json>
// It reads the manifest, loads the add-in named there (its path is relative to the manifest), opens
// the model, calls the command's Execute with it as the active document (dialog answers come from
// standard input), prints the result and message, and saves the model back to the same file. Given
// an application class, it calls OnStartup and prints the ribbon that was created.
using System.Reflection;
using System.Runtime.Loader;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: RevitHost <manifest.addin> <class> [<model.json>]");
            return 2;
        }
        return (int)Run(args[0], args[1], args.Length > 2 ? args[2] : null);
    }

    public static Result Run(string manifestPath, string className, string? modelPath)
    {
        var manifest = XDocument.Load(manifestPath);
        // A command that the manifest does not list is one that the add-in's ribbon starts from its assembly.
        var addIn = manifest.Root!.Elements("AddIn").FirstOrDefault(a => (string?)a.Element("FullClassName") == className)
            ?? manifest.Root!.Elements("AddIn").First();
        var folder = Path.GetDirectoryName(Path.GetFullPath(manifestPath))!;
        var assembly = Load(Path.Combine(folder, (string)addIn.Element("Assembly")!));
        var type = assembly.GetType(className, throwOnError: true)!;
        var application = new Autodesk.Revit.ApplicationServices.Application();

        if (typeof(IExternalApplication).IsAssignableFrom(type))
        {
            var ui = new UIControlledApplication(application);
            var started = ((IExternalApplication)Activator.CreateInstance(type)!).OnStartup(ui);
            foreach (var panel in ui.Panels)
            {
                Console.WriteLine("Tab " + panel.Tab + " / Panel " + panel.Name);
                foreach (var item in panel.Items.OfType<PushButton>())
                    Console.WriteLine("  Button " + item.ItemText + " -> " + item.ClassName);
            }
            Console.WriteLine("Result: " + started);
            return started;
        }

        var document = application.OpenDocumentFile(modelPath ?? throw new ArgumentException("A command needs a model file."));
        var data = new ExternalCommandData(new UIApplication(application) { ActiveUIDocument = new UIDocument(document) });
        var message = "";
        var result = ((IExternalCommand)Activator.CreateInstance(type)!).Execute(data, ref message, new ElementSet());
        Console.WriteLine("Result: " + result + (message.Length > 0 ? " (" + message + ")" : ""));
        document.SaveAs(modelPath, new SaveAsOptions { OverwriteExistingFile = true });
        return result;
    }

    /// <summary>Loads the add-in and resolves the assemblies beside it, as Revit does.</summary>
    private static Assembly Load(string path)
    {
        var folder = Path.GetDirectoryName(path)!;
        AssemblyLoadContext.Default.Resolving += (context, name) =>
        {
            var candidate = Path.Combine(folder, name.Name + ".dll");
            return File.Exists(candidate) ? context.LoadFromAssemblyPath(candidate) : null;
        };
        var loaded = AssemblyLoadContext.Default.Assemblies.FirstOrDefault(a => a.GetName().Name == Path.GetFileNameWithoutExtension(path));
        return loaded ?? AssemblyLoadContext.Default.LoadFromAssemblyPath(path);
    }
}
