/*
 * Builds a three-column Revit quantity window. The first panel picks a scope and the categories to
 * count. The second applies or saves presets and picks the parameters to include. The third shows
 * quantity rows whose cost columns can be edited. Category, parameter and row lists are
 * ObservableCollections bound once to their controls, then cleared and refilled through
 * DataService. Reloading categories empties the later two lists, and rows are built from the
 * current parameter list, so parameters come before rows. Exports write either the grid rows
 * merged with a workbook's earlier entries, or freshly built rows to a report, and every visible
 * string goes through From.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using App.Resources;
using Microsoft.Win32;

namespace JALVIVIK.Quantify;

/// <summary>
/// Built wholly in code; the controls are fields so that the panel builders, which wire them, and
/// the handlers, which refill or read them, share the same instances.
/// </summary>
public sealed class QuantifyWindow : Window
{
    /// <summary>
    /// Source for every element query, and its document title seeds both export file names.
    /// </summary>
    private readonly Autodesk.Revit.UI.UIDocument uiDocument;
    /// <summary>
    /// Backing lists for the two checkbox lists and the grid; they are only cleared and refilled in
    /// place, so the ItemsSource bindings set once in the builders stay valid.
    /// </summary>
    private readonly ObservableCollection<CategoryChoice> categories = [];
    private readonly ObservableCollection<ParameterChoice> parameters = [];
    private readonly ObservableCollection<QuantRow> quantRows = [];
    /// <summary>UniqueIds of the grid rows that the user has edited since the rows were built.</summary>
    private readonly HashSet<string> editedRows = [];
    private readonly ListBox categoryList = new();
    private readonly ListBox parameterList = new();
    private readonly DataGrid grid = new();
    private readonly ComboBox scopeBox = new();
    private readonly ComboBox profileBox = new();
    private readonly ComboBox exportOptionBox = new();
    private readonly TextBlock statusText = new();
    /// <summary>
    /// Static, so every window instance shares these three brushes.
    /// </summary>
    private static readonly Brush darkBrush = new SolidColorBrush(Color.FromRgb(38, 50, 56));
    private static readonly Brush accentBrush = new SolidColorBrush(Color.FromRgb(177, 125, 66));
    private static readonly Brush lightBrush = new SolidColorBrush(Color.FromRgb(247, 245, 241));
    /// <summary>
    /// Builds header, footer and body first, then fills the scope choices, categories and presets,
    /// so the lists exist before any data arrives.
    /// </summary>
    public QuantifyWindow(Autodesk.Revit.UI.UIDocument uidoc)
    {
        uiDocument = uidoc;
        Title = StringTable.CachedString518();
        // Size follows the work area with fixed caps; on a 1280 by 720 work area, Width is
        // min(1420, 1203.2) = 1203.2 and Height is min(820, 648) = 648.
        Width = Math.Min(1420, SystemParameters.WorkArea.Width * .94); Height = Math.Min(820, SystemParameters.WorkArea.Height * .9); MinWidth = Math.Min(1120, SystemParameters.WorkArea.Width * .72); MinHeight = Math.Min(680, SystemParameters.WorkArea.Height * .68); MaxWidth = SystemParameters.WorkArea.Width * .98; MaxHeight = SystemParameters.WorkArea.Height * .95; WindowStartupLocation = WindowStartupLocation.CenterScreen;
        Background = Brushes.White;
        DockPanel root = new();
        Content = root;
        // Header and footer are docked before the body is added, because DockPanel fills its
        // remaining space with the last child only.
        Border header = Header(); DockPanel.SetDock(header, Dock.Top); root.Children.Add(header);
        Grid footer = Footer(); DockPanel.SetDock(footer, Dock.Bottom); root.Children.Add(footer);
        Grid body = new() { Margin = new Thickness(14) };
        // Two fixed 300-unit selection columns, and the summary takes all leftover width.
        body.ColumnDefinitions.Add(new() { Width = new GridLength(300) }); body.ColumnDefinitions.Add(new() { Width = new GridLength(300) }); body.ColumnDefinitions.Add(new() { Width = new GridLength(1, GridUnitType.Star) });
        // Horizontal scrolling is off, so the star column shrinks with the window instead of
        // scrolling sideways.
        root.Children.Add(new ScrollViewer { Content = body, HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });
        body.Children.Add(Scope()); Border parameterPanel = Parameters(); Grid.SetColumn(parameterPanel, 1); body.Children.Add(parameterPanel); Border sum = Summary(); Grid.SetColumn(sum, 2); body.Children.Add(sum);
        // The scope box gets its three localized items only after Scope() has wired
        // SelectionChanged; index 0 is the first scope, which SelectedScope casts to DataScope.
        scopeBox.ItemsSource = new[] { From(StringTable.CachedString519(), StringTable.CachedString520(), StringTable.CachedString521()), From(StringTable.CachedString522(), StringTable.CachedString523(), StringTable.CachedString524()), From(StringTable.CachedString525(), StringTable.CachedString526(), StringTable.CachedString527()) }; scopeBox.SelectedIndex = 0; LoadCategories(); LoadProfiles();
    }
    /// <summary>
    /// Dark title band with an accent rule along its bottom edge and a localized subtitle beneath.
    /// </summary>
    private Border Header() { Border b = new() { Background = darkBrush, BorderBrush = accentBrush, BorderThickness = new Thickness(0, 0, 0, 3), Padding = new Thickness(22, 14, 22, 12) }; StackPanel p = new(); p.Children.Add(new TextBlock { Text = StringTable.CachedString528(), Foreground = Brushes.White, FontSize = 23, FontWeight = FontWeights.Bold }); p.Children.Add(new TextBlock { Text = From(StringTable.CachedString529(), StringTable.CachedString530(), StringTable.CachedString531()), Foreground = Brushes.LightGray, Margin = new Thickness(0, 3, 0, 0) }); b.Child = p; return b; }
    /// <summary>
    /// Left panel: the scope box reloads categories on change, and the category template shows a
    /// checkbox, a name and a gray count taken from three binding paths.
    /// </summary>
    private Border Scope() { Border b = Panel(From(StringTable.CachedString532(), StringTable.CachedString533(), StringTable.CachedString534())); StackPanel p = (StackPanel)b.Child; p.Children.Add(Label(From(StringTable.CachedString535(), StringTable.CachedString536(), StringTable.CachedString537()))); scopeBox.Margin = new Thickness(0, 4, 0, 8); scopeBox.SelectionChanged += OnScopeChanged; p.Children.Add(scopeBox); p.Children.Add(Btn(From(StringTable.CachedString538(), StringTable.CachedString539(), StringTable.CachedString540()), OnReloadCategories)); p.Children.Add(Label(From(StringTable.CachedString541(), StringTable.CachedString542(), StringTable.CachedString543()))); categoryList.ItemsSource = categories; categoryList.Height = 385; categoryList.ItemTemplate = ChoiceTemplate(StringTable.CachedString494(), StringTable.CachedString544(), StringTable.CachedString545()); p.Children.Add(categoryList); StackPanel selectButtons = new() { Orientation = Orientation.Horizontal }; selectButtons.Children.Add(Btn(From(StringTable.CachedString546(), StringTable.CachedString547(), StringTable.CachedString548()), OnSelectAllCategories)); selectButtons.Children.Add(Btn(From(StringTable.CachedString549(), StringTable.CachedString550(), StringTable.CachedString551()), OnClearCategories)); p.Children.Add(selectButtons); return b; }
    /// <summary>
    /// Middle panel; the name TextBox is captured by the save lambda, so its text is read at click
    /// time. The final primary button rebuilds rows without passing the grid's current entries.
    /// </summary>
    private Border Parameters() { Border b = Panel(From(StringTable.CachedString552(), StringTable.CachedString553(), StringTable.CachedString554())); StackPanel p = (StackPanel)b.Child; p.Children.Add(Label(From(StringTable.CachedString555(), StringTable.CachedString556(), StringTable.CachedString557()))); profileBox.Margin = new Thickness(0, 4, 0, 5); p.Children.Add(profileBox); TextBox name = new() { Margin = new Thickness(0, 0, 0, 5), ToolTip = From(StringTable.CachedString558(), StringTable.CachedString559(), StringTable.CachedString560()) }; p.Children.Add(name); StackPanel profileButtons = new() { Orientation = Orientation.Horizontal }; profileButtons.Children.Add(Btn(From(StringTable.CachedString561(), StringTable.CachedString562(), StringTable.CachedString563()), (_, _) => ApplyProfile())); profileButtons.Children.Add(Btn(From(StringTable.CachedString564(), StringTable.CachedString565(), StringTable.CachedString566()), (_, _) => SaveProfile(name.Text))); p.Children.Add(profileButtons); p.Children.Add(Btn(From(StringTable.CachedString567(), StringTable.CachedString568(), StringTable.CachedString569()), (_, _) => LoadParameters())); p.Children.Add(Label(From(StringTable.CachedString570(), StringTable.CachedString571(), StringTable.CachedString572()))); parameterList.ItemsSource = parameters; parameterList.Height = 315; parameterList.ItemTemplate = ChoiceTemplate(StringTable.CachedString494(), StringTable.CachedString544(), null); p.Children.Add(parameterList); StackPanel selectButtons = new() { Orientation = Orientation.Horizontal }; selectButtons.Children.Add(Btn(From(StringTable.CachedString546(), StringTable.CachedString547(), StringTable.CachedString548()), (_, _) => SelectAllParameters(true))); selectButtons.Children.Add(Btn(From(StringTable.CachedString549(), StringTable.CachedString550(), StringTable.CachedString551()), (_, _) => SelectAllParameters(false))); p.Children.Add(selectButtons); p.Children.Add(Btn(From(StringTable.CachedString573(), StringTable.CachedString574(), StringTable.CachedString575()), (_, _) => RefreshRows(null), true)); return b; }
    /// <summary>
    /// Each tuple is property path, localized header and editability. Editable columns bind TwoWay
    /// with a PropertyChanged trigger, so every keystroke reaches the QuantRow; the rest are OneWay
    /// and read-only. Three paths get a StringFormat, one path gets width 180 and all others 105.
    /// Headers are chosen once here, so a later language change needs a new window.
    /// </summary>
    private Border Summary() { Border b = Panel(From(StringTable.CachedString576(), StringTable.CachedString577(), StringTable.CachedString578())); StackPanel p = (StackPanel)b.Child; grid.ItemsSource = quantRows; grid.AutoGenerateColumns = false; grid.CanUserAddRows = false; grid.GridLinesVisibility = DataGridGridLinesVisibility.Horizontal; grid.RowBackground = Brushes.White; grid.AlternatingRowBackground = lightBrush; grid.Height = 550; (string Path, string Header, bool Editable)[] cols = [(StringTable.CachedString579(), From(StringTable.CachedString580(), StringTable.CachedString579(), StringTable.CachedString581()), false), (StringTable.CachedString582(), From(StringTable.CachedString583(), StringTable.CachedString582(), StringTable.CachedString584()), false), (StringTable.CachedString482(), From(StringTable.CachedString484(), StringTable.CachedString482(), StringTable.CachedString480()), false), (StringTable.CachedString585(), From(StringTable.CachedString586(), StringTable.CachedString585(), StringTable.CachedString587()), false), (StringTable.CachedString588(), From(StringTable.CachedString589(), StringTable.CachedString588(), StringTable.CachedString590()), false), (StringTable.CachedString591(), From(StringTable.CachedString592(), StringTable.CachedString400(), StringTable.CachedString401()), false), (StringTable.CachedString495(), From(StringTable.CachedString593(), StringTable.CachedString594(), StringTable.CachedString595()), true), (StringTable.CachedString496(), From(StringTable.CachedString596(), StringTable.CachedString597(), StringTable.CachedString598()), true), (StringTable.CachedString497(), From(StringTable.CachedString599(), StringTable.CachedString600(), StringTable.CachedString601()), true), (StringTable.CachedString499(), From(StringTable.CachedString602(), StringTable.CachedString603(), StringTable.CachedString604()), true), (StringTable.CachedString500(), From(StringTable.CachedString605(), StringTable.CachedString500(), StringTable.CachedString606()), true), (StringTable.Text258(), From(StringTable.Text257(), StringTable.Text258(), StringTable.Text258()), true), (StringTable.CachedString498(), From(StringTable.CachedString607(), StringTable.CachedString498(), StringTable.CachedString608()), false)]; foreach ((string Path, string Header, bool Editable) c in cols) { var dataGridTextColumn = new DataGridTextColumn { Header = c.Header }; var binding = new Binding(c.Path) { Mode = c.Editable ? BindingMode.TwoWay : BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged }; binding.StringFormat = c.Path == StringTable.CachedString588() ? StringTable.CachedString609() : c.Path == StringTable.CachedString497() || c.Path == StringTable.CachedString498() ? StringTable.CachedString610() : null; dataGridTextColumn.Binding = binding; dataGridTextColumn.IsReadOnly = !c.Editable; dataGridTextColumn.Width = c.Path == StringTable.CachedString496() ? 180 : 105; grid.Columns.Add(dataGridTextColumn); } p.Children.Add(grid); p.Children.Add(new TextBlock { Text = From(StringTable.CachedString611(), StringTable.CachedString612(), StringTable.CachedString613()), TextWrapping = TextWrapping.Wrap, Foreground = accentBrush, Margin = new Thickness(0, 8, 0, 0) }); return b; }
    /// <summary>
    /// Status text takes the star column and the buttons the auto column; the export option box
    /// offers five strings, and the first is the default.
    /// </summary>
    private Grid Footer() { Grid g = new() { Background = lightBrush, Height = 62 }; g.ColumnDefinitions.Add(new() { Width = new GridLength(1, GridUnitType.Star) }); g.ColumnDefinitions.Add(new() { Width = GridLength.Auto }); statusText.Margin = new Thickness(18, 20, 10, 0); statusText.Foreground = darkBrush; g.Children.Add(statusText); StackPanel p = new() { Orientation = Orientation.Horizontal, Margin = new Thickness(8, 11, 18, 10) }; Grid.SetColumn(p, 1); exportOptionBox.ItemsSource = new[] { StringTable.CachedString614(), StringTable.CachedString615(), StringTable.CachedString616(), StringTable.CachedString617(), StringTable.CachedString618() }; exportOptionBox.SelectedIndex = 0; exportOptionBox.Width = 75; exportOptionBox.Margin = new Thickness(0, 0, 8, 0); p.Children.Add(exportOptionBox); p.Children.Add(Btn(From(StringTable.CachedString619(), StringTable.CachedString620(), StringTable.CachedString621()), OnExportWorkbook, true)); p.Children.Add(Btn(From(StringTable.CachedString622(), StringTable.CachedString623(), StringTable.CachedString624()), OnExportReport)); p.Children.Add(Btn(From(StringTable.Text94(), StringTable.Text95(), StringTable.Text96()), OnClose)); g.Children.Add(p); return g; }
    /// <summary>
    /// Returns a border whose Child is always a StackPanel headed by the title, which the three
    /// panel builders cast back to add their controls.
    /// </summary>
    private Border Panel(string title) { Border b = new() { BorderBrush = new SolidColorBrush(Color.FromRgb(207, 193, 174)), BorderThickness = new Thickness(1), Background = Brushes.White, Margin = new Thickness(5), Padding = new Thickness(12) }; StackPanel p = new(); p.Children.Add(new TextBlock { Text = title, Foreground = darkBrush, FontWeight = FontWeights.Bold, FontSize = 13, Margin = new Thickness(0, 0, 0, 10) }); b.Child = p; return b; }
    private TextBlock Label(string text) => new() { Text = text, Foreground = darkBrush, FontWeight = FontWeights.SemiBold, Margin = new Thickness(0, 9, 0, 0) };
    /// <summary>
    /// Primary buttons invert the colors, using accent fill with white text; the caption doubles as
    /// the tooltip.
    /// </summary>
    private Button Btn(string text, RoutedEventHandler click, bool primary = false) { Button b = new() { Content = text, Margin = new Thickness(0, 3, 6, 3), Padding = new Thickness(10, 7, 10, 7), Background = primary ? accentBrush : Brushes.White, Foreground = primary ? Brushes.White : darkBrush, BorderBrush = accentBrush, ToolTip = text }; b.Click += click; return b; }
    /// <summary>
    /// Builds a list item template in code: a checkbox bound to checkedPath, a label bound to
    /// namePath, and an optional count bound to countPath.
    /// </summary>
    private DataTemplate ChoiceTemplate(string checkedPath, string namePath, string? countPath)
    {
        FrameworkElementFactory root = new(typeof(StackPanel)); root.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        // IsChecked binds two-way by default, so ticking a row writes straight back to the item
        // and needs no click handler.
        FrameworkElementFactory c = new(typeof(CheckBox)); c.SetBinding(ToggleButton.IsCheckedProperty, new Binding(checkedPath)); c.SetValue(FrameworkElement.MarginProperty, new Thickness(2, 3, 7, 3)); root.AppendChild(c);
        FrameworkElementFactory t = new(typeof(TextBlock)); t.SetBinding(TextBlock.TextProperty, new Binding(namePath)); t.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center); root.AppendChild(t);
        // Only the category list passes a count path; the parameter list passes null and shows no
        // count.
        if (countPath != null) { FrameworkElementFactory cc = new(typeof(TextBlock)); cc.SetBinding(TextBlock.TextProperty, new Binding(countPath) { StringFormat = StringTable.CachedString625() }); cc.SetValue(TextBlock.ForegroundProperty, Brushes.Gray); cc.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center); root.AppendChild(cc); }
        return new DataTemplate { VisualTree = root };
    }
    /// <summary>
    /// Math.Max turns index -1 (nothing selected) into 0, so the cast always yields the first scope
    /// rather than -1.
    /// </summary>
    private DataScope SelectedScope => (DataScope)Math.Max(0, scopeBox.SelectedIndex);
    /// <summary>
    /// Only ticked categories are passed; with none ticked, DataService.Elements receives an empty
    /// id sequence.
    /// </summary>
    private List<Autodesk.Revit.DB.Element> Elements() => DataService.Elements(uiDocument, SelectedScope, categories.Where(g => g.Selected).Select(g => g.Id));
    private void LoadCategories()
    {
        // Every freshly loaded category starts ticked, so a scope change discards earlier unticks.
        categories.Clear(); foreach (CategoryChoice c in DataService.Categories(uiDocument, SelectedScope)) { c.Selected = true; categories.Add(c); }
        // Parameters and rows came from the previous category set, so both are emptied to keep the
        // grid from showing stale quantities.
        parameters.Clear(); quantRows.Clear(); editedRows.Clear(); Status(From($"{categories.Count}{StringTable.CachedString626()}", $"{categories.Count}{StringTable.CachedString627()}", $"{categories.Count}{StringTable.CachedString628()}"));
    }
    /// <summary>
    /// Parameter choices are rebuilt from the elements of the ticked categories, so earlier
    /// parameter ticks are lost each time this runs.
    /// </summary>
    private void LoadParameters() { parameters.Clear(); foreach (ParameterChoice p in DataService.Parameters(Elements())) parameters.Add(p); Status(From($"{parameters.Count}{StringTable.CachedString629()}", $"{parameters.Count}{StringTable.CachedString630()}", $"{parameters.Count}{StringTable.CachedString631()}")); }
    /// <summary>
    /// old maps keys to earlier business data and goes straight to DataService.Rows together with
    /// the current parameter list. A null old means no earlier data is supplied.
    /// </summary>
    private void RefreshRows(IReadOnlyDictionary<string, BusinessData>? old = null) { quantRows.Clear(); editedRows.Clear(); foreach (QuantRow r in DataService.Rows(uiDocument.Document, Elements(), parameters, old)) { r.PropertyChanged += (_, _) => editedRows.Add(r.UniqueId); quantRows.Add(r); } Status(From($"{quantRows.Count}{StringTable.CachedString632()}", $"{quantRows.Count}{StringTable.CachedString633()}", $"{quantRows.Count}{StringTable.CachedString634()}")); }
    private void SelectAllCategories(bool selected) { foreach (CategoryChoice c in categories) c.Selected = selected; }
    private void SelectAllParameters(bool selected) { foreach (ParameterChoice p in parameters) p.Selected = selected; }
    private void LoadProfiles()
    {
        // Replaces ItemsSource with a fresh load, so a preset saved a moment ago appears in the
        // box.
        profileBox.ItemsSource = ProfileStore.Load(); profileBox.DisplayMemberPath = StringTable.CachedString544();
    }
    private void SaveProfile(string name)
    {
        // A blank or whitespace name stops the save with a message and writes nothing.
        if (string.IsNullOrWhiteSpace(name)) { _ = MessageBox.Show(From(StringTable.CachedString635(), StringTable.CachedString636(), StringTable.CachedString637())); return; }
        // Stores category ids as their long values and parameter keys as strings, then reloads the
        // preset list.
        ProfileStore.Save(new QuantProfile(name, categories.Where(g => g.Selected).Select(g => g.Id.Value).ToList(), parameters.Where(g => g.Selected).Select(g => g.Key).ToList())); LoadProfiles();
    }
    private void ApplyProfile()
    {
        // Does nothing if no preset is selected.
        if (profileBox.SelectedItem is not QuantProfile p) return;
        HashSet<long> ids = [.. p.CategoryIds];
        // Categories whose ids are missing from the preset are unticked; preset ids with no
        // matching category are ignored.
        foreach (CategoryChoice c in categories) c.Selected = ids.Contains(c.Id.Value);
        // Parameters must be reloaded after the category ticks change, since they are drawn from
        // the newly ticked categories' elements; the keys are then matched against that new list.
        // Rows are not rebuilt here.
        LoadParameters(); HashSet<string> keys = [.. p.ParameterKeys];
        foreach (ParameterChoice par in parameters) par.Selected = keys.Contains(par.Key);
    }
    private void ExportWorkbook()
    {
        // OverwritePrompt is off because choosing an existing workbook is the normal way to merge
        // with its earlier entries.
        SaveFileDialog dlg = new() { Filter = StringTable.CachedString638(), FileName = StringTable.CachedString639() + uiDocument.Document.Title + StringTable.CachedString640(), AddExtension = true, OverwritePrompt = false }; if (dlg.ShowDialog() != true) return;
        // Grid entries are grouped by UniqueId and the last duplicate wins; entries read from the
        // chosen file then overwrite those the user has not edited. For example, file price 7 gives
        // 7 over an untouched grid row and 5 where the user typed 5. The rows are rebuilt with the
        // merged map, or with null when it is empty.
        try { Dictionary<string, BusinessData>? old = quantRows.GroupBy(r => r.UniqueId).ToDictionary(g => g.Key, g => new BusinessData(g.Last().CostCode, g.Last().ItemName, g.Last().Unit, g.Last().UnitPrice, g.Last().WastePercent, g.Last().Supplier, g.Last().Status, g.Last().Notes)); IReadOnlyDictionary<string, BusinessData> backup = XlsxExporter.ReadBusiness(dlg.FileName); foreach (KeyValuePair<string, BusinessData> item in backup) if (!editedRows.Contains(item.Key)) old[item.Key] = item.Value; RefreshRows(old.Count == 0 ? null : old);
            // If the file held entries but no rebuilt row matches any of their ids, the export
            // stops before writing, though the grid already shows the rebuilt rows.
            if (backup.Count > 0 && quantRows.Count > 0 && !quantRows.Any(row => backup.ContainsKey(row.UniqueId))) throw new InvalidDataException(From(StringTable.CachedString641(), StringTable.CachedString642(), StringTable.CachedString643()));
            // The selected option string goes to the writer, and when nothing is selected the
            // first option's string is used.
            XlsxExporter.Write(dlg.FileName, quantRows, parameters, exportOptionBox.SelectedItem?.ToString() ?? StringTable.CachedString614());
        // Reached only after Write returns; any exception above skips to the catch, which shows
        // its message instead.
        Status(From(StringTable.CachedString644(), StringTable.CachedString645(), StringTable.CachedString646()) + dlg.FileName); _ = MessageBox.Show(From(StringTable.CachedString647(), StringTable.CachedString648(), StringTable.CachedString649()), StringTable.CachedString516()); }
        catch (Exception e) { _ = MessageBox.Show(e.Message, StringTable.CachedString516()); }
    }
    private void ExportReportFile()
    {
        // Unlike the workbook export, overwriting is confirmed, since the report file is replaced
        // rather than merged.
        SaveFileDialog dlg = new() { Filter = StringTable.CachedString650(), FileName = StringTable.CachedString639() + uiDocument.Document.Title + StringTable.CachedString651(), AddExtension = true, OverwritePrompt = true }; if (dlg.ShowDialog() != true) return;
        // Rows are rebuilt from the model with no earlier data, apart from the grid. An empty
        // result throws before ReportExporter runs, so no file is written.
        try { List<QuantRow> rows = [.. DataService.Rows(uiDocument.Document, Elements(), parameters, null)]; if (rows.Count == 0) throw new InvalidDataException(From(StringTable.CachedString652(), StringTable.CachedString653(), StringTable.CachedString654())); global::Options.ReportExporter.ExportReport(dlg.FileName, uiDocument.Document.Title, rows, parameters); Status(From(StringTable.CachedString655(), StringTable.CachedString656(), StringTable.CachedString657()) + dlg.FileName); _ = MessageBox.Show(From(StringTable.CachedString658(), StringTable.CachedString659(), StringTable.CachedString660()), StringTable.CachedString516()); }
        catch (Exception e) { _ = MessageBox.Show(e.Message, StringTable.CachedString516()); }
    }
    private void Status(string text) => statusText.Text = text;
    /// <summary>
    /// Every call takes the three translations in zh, en, ru order and returns one of them for the
    /// current setting.
    /// </summary>
    private static string From(string zh, string en, string ru)
    {
        string language = LicenseCheck.LanguageSettings.CurrentLanguageCode();
        // Returns zh when the setting equals Text57, ru when it equals Text73, and en for any
        // other value.
        return language == StringTable.Text57() ? zh : language == StringTable.Text73() ? ru : en;
    }
    /// <summary>
    /// Each handler forwards to one method; both scope and reload rebuild categories and so clear
    /// parameters and rows.
    /// </summary>
    private void OnScopeChanged(object sender, SelectionChangedEventArgs e) => LoadCategories();
    private void OnReloadCategories(object sender, RoutedEventArgs e) => LoadCategories();
    private void OnSelectAllCategories(object sender, RoutedEventArgs e) => SelectAllCategories(true);
    private void OnClearCategories(object sender, RoutedEventArgs e) => SelectAllCategories(false);
    private void OnExportWorkbook(object sender, RoutedEventArgs e) => ExportWorkbook();
    private void OnExportReport(object sender, RoutedEventArgs e) => ExportReportFile();
    private void OnClose(object sender, RoutedEventArgs e) => Close();
}
