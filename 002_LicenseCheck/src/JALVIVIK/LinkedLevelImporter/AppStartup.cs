/*
 * The add-in's start: a ribbon tab with one panel holding the import, reset and settings commands,
 * each with its image loaded through LoadImage.
 */
namespace JALVIVIK.LinkedLevelImporter;

using Autodesk.Revit.UI;
using JALVIVIK.ProductEnvironment;
using Localization;

public sealed partial class App
{
public Result OnStartup(UIControlledApplication application)
    {
        application.CreateRibbonTab(StringPool.GetString449());
        var panel=application.CreateRibbonPanel(StringPool.GetString449(),StringPool.GetString450());
        var assembly=System.Reflection.Assembly.GetExecutingAssembly().Location;
        panel.AddItem(new PushButtonData(nameof(ImportCommand),StringPool.GetString451(),assembly,typeof(ImportCommand).FullName){LargeImage=LoadImage(StringPool.GetString454())});
        panel.AddItem(new PushButtonData(nameof(ResetCommand),StringPool.GetString452(),assembly,typeof(ResetCommand).FullName){LargeImage=LoadImage(StringPool.GetString549())});
        panel.AddItem(new PushButtonData(nameof(ProductSettingsCommand),StringPool.GetString453(),assembly,typeof(ProductSettingsCommand).FullName){LargeImage=LoadImage(StringPool.GetString550())});
        return Result.Succeeded;
    }
}
