// Test setup: a fresh settings folder before any licence, settings or profile class reads its path,
// and small helpers that build models in code against the Revit stand-in.
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;

// Console input and output, and the settings statics, are shared by the whole process.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace JALVIVIK.Tests;

internal static class TestSetup
{
    [ModuleInitializer]
    internal static void FreshSettingsFolder()
    {
        var folder = Path.Combine(Path.GetTempPath(), "jalvivik-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
    }

    internal static Document NewModel() => new(new Autodesk.Revit.ApplicationServices.Application());

    /// <summary>Runs the change inside a committed transaction, as a command would.</summary>
    internal static T Change<T>(Document doc, Func<T> change)
    {
        using var tx = new Transaction(doc, "test");
        tx.Start();
        var result = change();
        tx.Commit();
        return result;
    }

    internal static void Change(Document doc, Action change) => Change(doc, () => { change(); return 0; });

    /// <summary>Answers the console dialogs and picks with these lines; the end of them is end of input.</summary>
    internal static void Answer(params string[] lines) => Console.SetIn(new StringReader(string.Join("\n", lines)));
}
