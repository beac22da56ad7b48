/*
 * Part of the add-in application: shutdown always succeeds, and LoadImage loads a bitmap from a
 * URI built around the executing assembly's name and fileName.
 */
namespace JALVIVIK.LinkedLevelImporter;

using Autodesk.Revit.UI;
using System;

public sealed partial class App:IExternalApplication
{
public Result OnShutdown(UIControlledApplication application)=>Result.Succeeded;

private static System.Windows.Media.Imaging.BitmapImage LoadImage(string fileName)
        => new(new Uri(Localization.StringPool.GetString455()+System.Reflection.Assembly.GetExecutingAssembly().GetName().Name+Localization.StringPool.GetString456()+fileName,UriKind.Absolute));
}
