/*
 * Builds the level dialog entirely in code: a sorted grid of level rows bound to one observable
 * collection, a footer with row actions, a prefix tab, per-discipline view setup cards, and a side
 * canvas that draws the included levels to scale. Every row is hooked for property changes. Edits
 * to elevation, name or inclusion recompute all story-height texts and queue a preview redraw.
 * Editing a story height moves that row above the next lower level. Closing with a true result
 * sets BuildRequested and leaves the edited rows, one DeletionPlan or a list of DeletionPlans for
 * the caller to read.
 */
namespace JALVIVIK.LevelBuilder;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using App.Text;
using Autodesk.Revit.DB;
using LevelSync;
using LicenseCheck;
using Binding = System.Windows.Data.Binding;
using Color = System.Windows.Media.Color;
using Control = System.Windows.Controls.Control;
using Grid = System.Windows.Controls.Grid;
using Line = System.Windows.Shapes.Line;
using Point = System.Windows.Point;

public sealed class BuilderWindow : Window
{
  /// <summary>
  /// Used for every element query, all unit formatting and labels, and the probe transaction in the
  /// bulk deletion.
  /// </summary>
  private readonly Document _document;
  /// <summary>
  /// Shared by the grid, the preview and the height logic. The grid shows it through the default
  /// collection view, so the on-screen order is the sorted view, not insertion order.
  /// </summary>
  private readonly ObservableCollection<LevelDefinition> _rows;
  private readonly DataGrid _grid = new();
  /// <summary>
  /// Filled by SetupCard, keyed by setup key. A later card with the same key replaces the earlier
  /// entry.
  /// </summary>
  private readonly Dictionary<string, DisciplineSetup> _setups = new();
  /// <summary>
  /// Saved choices keyed by discipline key. They are read only to preselect a card's view type,
  /// template and sub-discipline text.
  /// </summary>
  private readonly Dictionary<string, SavedSetup> _savedSetups;
  private readonly Canvas _previewCanvas = new();
  /// <summary>
  /// Set while UpdateHeights writes story-height texts, so the row handler does not treat those
  /// writes as user edits and move elevations in a feedback loop.
  /// </summary>
  private bool _updatingHeights;
  /// <summary>
  /// Coalesces many size and property events into a single pending dispatcher render until that
  /// render starts.
  /// </summary>
  private bool _previewRenderQueued;

  public IEnumerable<LevelDefinition> Rows => _rows;
  public IReadOnlyDictionary<string, DisciplineSetup> Setups => _setups;
  /// <summary>
  /// Handed to SetupStore.SetOverrides while still empty, then filled from the saved settings. Each
  /// prefix box overwrites its entry on every keystroke.
  /// </summary>
  public Dictionary<string, string> Prefixes { get; } = new();
  /// <summary>
  /// Set true by the finish button, the single-level deletion and the bulk deletion. Cancel leaves
  /// it false.
  /// </summary>
  public bool BuildRequested { get; private set; }
  /// <summary>
  /// Set only by DeleteSelected after the delete window returns a plan. It stays null otherwise.
  /// </summary>
  public DeletionPlan DeletionPlan { get; private set; }
  /// <summary>
  /// Set only by TriggerDeletion after the user confirms. It stays null otherwise.
  /// </summary>
  public IReadOnlyList<DeletionPlan> DeletionPlans { get; private set; }

  public BuilderWindow(Document doc)
  {
    // Saved setups must be loaded before the footer is built, because SetupCard reads them while
    // the setup tab is created.
    _savedSetups = SetupStore.LoadSavedSetups(doc);
    SetupStore.SetOverrides(Prefixes);
    _document = doc;
    _rows = new ObservableCollection<LevelDefinition>(LevelViewBuilder.ReadLevelDefinitions(doc));
    // Saved settings replace any same-named entries already in the dictionary.
    foreach (KeyValuePair<string, string> prefix in SetupStore.LoadSettings(doc))
    {
      Prefixes[prefix.Key] = prefix.Value;
    }

    Title = StringTable.GetString457();
    // Each size is the fixed figure capped by a share of the work area. For example, a
    // 1280-pixel-wide work area gives Width min(1420, 1203.2) = 1203.2 and MinWidth min(1120,
    // 921.6) = 921.6.
    Width = Math.Min(1420, SystemParameters.WorkArea.Width * 0.94);
    Height = Math.Min(860, SystemParameters.WorkArea.Height * 0.90);
    MinWidth = Math.Min(1120, SystemParameters.WorkArea.Width * 0.72);
    MinHeight = Math.Min(720, SystemParameters.WorkArea.Height * 0.70);
    MaxWidth = SystemParameters.WorkArea.Width * 0.98;
    MaxHeight = SystemParameters.WorkArea.Height * 0.95;
    WindowStartupLocation = WindowStartupLocation.CenterScreen;
    Background = new SolidColorBrush(Color.FromRgb(244, 245, 246));
    FontFamily = new FontFamily(StringTable.GetString458());

    var root = new DockPanel();
    var header = new Border
    {
      Background = new SolidColorBrush(Color.FromRgb(37, 45, 49)),
      BorderBrush = new SolidColorBrush(Color.FromRgb(172, 126, 72)),
      BorderThickness = new Thickness(0, 0, 0, 3),
      Padding = new Thickness(26, 16, 26, 14)
    };
    var headerText = new StackPanel();
    DockPanel.SetDock(header, Dock.Top);
    headerText.Children.Add(new TextBlock
    {
      Text = StringTable.GetString233(),
      FontSize = 23,
      FontWeight = FontWeights.SemiBold,
      Foreground = Brushes.White
    });
    headerText.Children.Add(new TextBlock
    {
      Text = StringTable.GetString236(),
      Foreground = new SolidColorBrush(Color.FromRgb(213, 216, 218)),
      Margin = new Thickness(0, 4, 0, 0)
    });
    header.Child = headerText;
    root.Children.Add(header);

    // The footer is docked before the content grid is added, so the content, as the DockPanel's
    // last child, fills the remaining space.
    var footer = ActionPanel();
    // Relies on the exact element shape ActionPanel returns. If that shape changes, no bulk delete
    // button is added.
    AddBulkDeleteButton(footer);
    DockPanel.SetDock(footer, Dock.Bottom);
    root.Children.Add(footer);

    var content = new Grid();
    content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
    // The grid takes all remaining width. The preview column is fixed at 255 pixels.
    content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(255) });
    ConfigureGrid();
    Grid.SetColumn(_grid, 0);
    content.Children.Add(_grid);
    var preview = PreviewPanel();
    Grid.SetColumn(preview, 1);
    content.Children.Add(preview);
    root.Children.Add(content);

    Content = root;
    // Replaces the header that ConfigureGrid gave the first (include) column. The later column
    // moves never touch index 0.
    _grid.Columns[0].Header = Col(StringTable.GetString248(), StringTable.GetString459());
    // Rows read from the model are hooked here. Rows created later are hooked where they are
    // added.
    foreach (LevelDefinition row in _rows)
    {
      Hook(row);
    }
    // Fills every row's story-height text once before the window is shown.
    UpdateHeights();
    // TextTranslator.TranslateWindow runs only once the window is loaded, not during construction.
    Loaded += (_, _) => TextTranslator.TranslateWindow(this);
  }

  private void AddBulkDeleteButton(FrameworkElement element)
  {
    // Expects a Border whose child is a StackPanel whose first child is the toolbar StackPanel,
    // which is how ActionPanel builds it.
    if (element is Border { Child: StackPanel panel } && panel.Children[0] is StackPanel toolbar)
    {
      Button deleteLevelsButton = ActionButton(StringTable.GetString286(), 145);
      deleteLevelsButton.ToolTip = StringTable.GetString460();
      deleteLevelsButton.Click += TriggerDeletion;
      toolbar.Children.Add(deleteLevelsButton);
    }
  }

  private void ConfigureGrid()
  {
    _grid.AutoGenerateColumns = false;
    _grid.CanUserAddRows = false;
    _grid.SelectionMode = DataGridSelectionMode.Single;
    _grid.Margin = new Thickness(24, 14, 10, 10);
    _grid.RowHeaderWidth = 0;
    _grid.ColumnHeaderHeight = 112;
    _grid.GridLinesVisibility = DataGridGridLinesVisibility.Horizontal;
    _grid.HorizontalGridLinesBrush = new SolidColorBrush(Color.FromRgb(214, 217, 219));
    _grid.BorderBrush = new SolidColorBrush(Color.FromRgb(190, 194, 197));
    _grid.HeadersVisibility = DataGridHeadersVisibility.Column;
    _grid.AlternatingRowBackground = new SolidColorBrush(Color.FromRgb(248, 248, 248));
    _grid.Resources[SystemColors.HighlightBrushKey] = new SolidColorBrush(Color.FromRgb(222, 207, 188));
    _grid.Resources[SystemColors.HighlightTextBrushKey] = new SolidColorBrush(Color.FromRgb(35, 40, 43));
    _grid.Resources[SystemColors.InactiveSelectionHighlightBrushKey] = new SolidColorBrush(Color.FromRgb(232, 224, 214));
    _grid.Resources[SystemColors.InactiveSelectionHighlightTextBrushKey] = new SolidColorBrush(Color.FromRgb(35, 40, 43));
    _grid.ItemsSource = _rows;
    _grid.ToolTip = StringTable.GetString461();
    // Sorting descending on the property the elevation column binds puts the highest level at the
    // top of the grid.
    CollectionViewSource.GetDefaultView(_rows).SortDescriptions.Add(new SortDescription(StringTable.GetString462(), ListSortDirection.Descending));

    _grid.Columns.Add(new DataGridCheckBoxColumn
    {
      Header = Col(StringTable.GetString251(), StringTable.GetString463()),
      Binding = new Binding(StringTable.GetString464()),
      Width = 45
    });
    _grid.Columns.Add(new DataGridTextColumn
    {
      Header = Col(StringTable.GetString254(), StringTable.GetString465()),
      Binding = new Binding(StringTable.GetString466()),
      IsReadOnly = true,
      Width = 65,
      CellStyle = ReadOnlyCellStyle()
    });
    // The name column pushes every keystroke to the row, so renames reach the row handler at once.
    // The elevation and story-height columns commit only on lost focus, so half-typed values are
    // not parsed.
    _grid.Columns.Add(new DataGridTextColumn
    {
      Header = Col(StringTable.GetString256(), StringTable.GetString467()),
      Binding = new Binding(StringTable.GetString468()) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged },
      Width = 165,
      CellStyle = EditableCellStyle()
    });
    _grid.Columns.Add(new DataGridTextColumn
    {
      Header = Col(UnitFormatter.GetUnitSymbol(_document), StringTable.GetString469()),
      Binding = new Binding(StringTable.GetString462()) { UpdateSourceTrigger = UpdateSourceTrigger.LostFocus, Converter = new FlexibleDoubleConverter(_document) },
      Width = 115,
      CellStyle = EditableCellStyle()
    });
    // The header text depends on whether the document's display units are metric.
    _grid.Columns.Add(new DataGridTextColumn
    {
      Header = Col(UnitFormatter.GetLengthUnit(_document) == Mode.On ? StringTable.GetString470() : StringTable.GetString262(), StringTable.GetString471()),
      Binding = new Binding(StringTable.GetString472()) { UpdateSourceTrigger = UpdateSourceTrigger.LostFocus },
      Width = 110,
      CellStyle = EditableCellStyle()
    });

    // Each discipline column binds a row property by name. The same name is used by the header
    // checkbox to toggle that property on all rows.
    AddDisciplineColumn(StringTable.GetString473(), StringTable.GetString203(), 42);
    AddDisciplineColumn(StringTable.GetString474(), StringTable.GetString206(), 42);
    AddDisciplineColumn(StringTable.GetString475(), StringTable.GetString209(), 42);
    AddDisciplineColumn(StringTable.GetString476(), StringTable.GetString477(), 42);
    AddDisciplineColumn(StringTable.GetString478(), StringTable.GetString220(), 42);
    AddDisciplineColumn(StringTable.GetString479(), StringTable.GetString223(), 42);
    AddDisciplineColumn(StringTable.GetString480(), StringTable.GetString226(), 55);
    _grid.Columns.Add(new DataGridTextColumn
    {
      Header = StringTable.GetString265(),
      Binding = new Binding(StringTable.GetString481()),
      IsReadOnly = true,
      Width = 150,
      CellStyle = ReadOnlyCellStyle()
    });
    AddDisciplineColumn(StringTable.GetString482(), StringTable.GetString483(), 55);
    AddDisciplineColumn(StringTable.GetString484(), StringTable.GetString216(), 55);
    // Moves the two columns added last to fixed places. With 15 columns, the column at index 13
    // goes to index 5, shifting the rest right. Then the column at index 14 goes to index 10,
    // which leaves the read-only text column last at index 14.
    _grid.Columns.Move(_grid.Columns.Count - 2, 5);
    _grid.Columns.Move(_grid.Columns.Count - 1, GridColumnPositionCustomEnd);
  }

  /// <summary>
  /// Builds a two-row header: a rotated label above, and a checkbox below that sets the bound
  /// property on every row at once.
  /// </summary>
  private void AddDisciplineColumn(string header, string propertyName, double width = 42)
  {
    string displayName = GetDisciplineDisplayName(propertyName);
    string tooltipLabel = StringTable.GetString488() + displayName + StringTable.GetString489();

    Grid headerContent = new Grid()
    {
      Width = Math.Max(30, width - 6),
      Height = 104,
      ToolTip = tooltipLabel,
    };
    headerContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
    headerContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });

    TextBlock headerText = new TextBlock()
    {
      Text = displayName,
      LayoutTransform = new RotateTransform(-90),
      HorizontalAlignment = HorizontalAlignment.Center,
      VerticalAlignment = VerticalAlignment.Center,
      FontSize = 10,
      Foreground = new SolidColorBrush(Color.FromRgb(55, 61, 64)),
      TextTrimming = TextTrimming.CharacterEllipsis,
      ToolTip = tooltipLabel,
    };
    headerContent.Children.Add(headerText);

    CheckBox headerCheckBox = new CheckBox()
    {
      HorizontalAlignment = HorizontalAlignment.Center,
      VerticalAlignment = VerticalAlignment.Center,
      ToolTip = tooltipLabel,
    };
    Grid.SetRow(headerCheckBox, 1);
    headerContent.Children.Add(headerCheckBox);
    headerCheckBox.Click += (_, _) =>
    {
      // An indeterminate or null checkbox state counts as false.
      bool toggleValue = headerCheckBox.IsChecked.GetValueOrDefault();
      // Looked up by the same name the column binds. If no such property exists, the loop changes
      // nothing.
      PropertyInfo? property = typeof(LevelDefinition).GetProperty(propertyName);
      foreach (LevelDefinition row in _rows)
      {
        property?.SetValue(row, toggleValue);
      }
      // Redraws the grid from the rows after the bulk change, which also reapplies the sort.
      _grid.Items.Refresh();
    };

    _grid.Columns.Add(new DataGridCheckBoxColumn
    {
      Header = headerContent,
      Binding = new Binding(propertyName),
      Width = width,
    });
  }

  private static TextBlock Col(string text, string tooltip) => new() { Text = text, ToolTip = tooltip };

  /// <summary>
  /// Each call returns a new Style instance, so columns do not share one.
  /// </summary>
  private static Style ReadOnlyCellStyle()
  {
    Style style = new(typeof(DataGridCell));
    style.Setters.Add(new Setter(Control.BackgroundProperty, new SolidColorBrush(Color.FromRgb(240, 243, 246))));
    style.Setters.Add(new Setter(Control.ForegroundProperty, Brushes.DimGray));
    return style;
  }

  private static Style EditableCellStyle()
  {
    Style style = new(typeof(DataGridCell));
    style.Setters.Add(new Setter(Control.BackgroundProperty, new SolidColorBrush(Color.FromRgb(229, 246, 252))));
    style.Setters.Add(new Setter(Control.FontWeightProperty, FontWeights.SemiBold));
    return style;
  }

  /// <summary>
  /// Builds a Border holding a StackPanel of three parts in order: the toolbar, the tab control and
  /// the finish bar.
  /// </summary>
  private FrameworkElement ActionPanel()
  {
    var panel = new Border
    {
      BorderBrush = new SolidColorBrush(Color.FromRgb(185, 188, 190)),
      BorderThickness = new Thickness(0, 1, 0, 0),
      Background = Brushes.White,
      Padding = new Thickness(24, 12, 24, 16)
    };
    var content = new StackPanel();
    var toolbar = new StackPanel { Orientation = Orientation.Horizontal };
    Button addButton = ActionButton(StringTable.GetString277(), 106);
    addButton.Click += (_, _) => AddRow();
    Button duplicateButton = ActionButton(StringTable.GetString280(), 116);
    duplicateButton.Click += (_, _) => DuplicateSelected();
    Button deleteButton = ActionButton(StringTable.GetString491(), 118);
    deleteButton.Click += (_, _) => DeleteSelected();
    toolbar.Children.Add(addButton);
    toolbar.Children.Add(duplicateButton);
    toolbar.Children.Add(deleteButton);
    // Collects the names of all plan views in the model, drops blank ones, removes
    // case-insensitive duplicates and sorts them to offer as suggestions.
    var optionSource = new FilteredElementCollector(_document).OfClass(typeof(ViewPlan)).Cast<ViewPlan>()
      .Select(ReadViewPlanName)
      .Where(name => !string.IsNullOrWhiteSpace(name))
      .Distinct(StringComparer.OrdinalIgnoreCase)
      .OrderBy(name => name)
      .ToList();

    ComboBox optionsComboBox = new ComboBox
    {
      Width = 190,
      Height = 30,
      IsEditable = true,
      ItemsSource = optionSource,
      Margin = new Thickness(22, 0, 0, 0),
      VerticalContentAlignment = VerticalAlignment.Center,
      ToolTip = StringTable.GetString492()
    };
    Button optionsButton = ActionButton(StringTable.GetString493(), 205);
    optionsButton.Click += (_, _) =>
    {
      // Requires a selected row and non-blank trimmed text. Otherwise the click does nothing and
      // shows no message.
      string optionName = optionsComboBox.Text.Trim();
      if (_grid.SelectedItem is LevelDefinition row && !string.IsNullOrWhiteSpace(optionName))
      {
        row.AddCustomGroup(optionName);
        optionsComboBox.Text = StringTable.GetString0();
        _ = MessageBox.Show(StringTable.GetString565() + optionName + StringTable.GetString674(), StringTable.GetString68(), MessageBoxButton.OK, MessageBoxImage.Information);
      }
    };
    toolbar.Children.Add(optionsComboBox);
    toolbar.Children.Add(optionsButton);
    content.Children.Add(toolbar);

    var tabs = new TabControl
    {
      Margin = new Thickness(0, 12, 0, 0),
      BorderBrush = new SolidColorBrush(Color.FromRgb(172, 126, 72)),
      Background = Brushes.White
    };
    // Four columns by two rows hold exactly the eight discipline keys listed below.
    var prefixTab = new UniformGrid { Columns = 4, Rows = 2, Margin = new Thickness(12) };
    string[] disciplineKeys =
    {
      StringTable.GetString203(), StringTable.GetString206(), StringTable.GetString209(), StringTable.GetString477(),
      StringTable.GetString216(), StringTable.GetString220(), StringTable.GetString223(), StringTable.GetString480()
    };
    foreach (string key in disciplineKeys)
    {
      // Three keys get a different label. The others show the key itself.
      string label = key == StringTable.GetString477()
        ? StringTable.GetString494()
        : key == StringTable.GetString216()
          ? StringTable.GetString495()
          : key == StringTable.GetString480()
            ? StringTable.GetString384()
            : key;
      var card = new Border
      {
        Margin = new Thickness(5),
        Padding = new Thickness(11, 8, 11, 9),
        Background = new SolidColorBrush(Color.FromRgb(247, 247, 247)),
        BorderBrush = new SolidColorBrush(Color.FromRgb(207, 209, 210)),
        BorderThickness = new Thickness(1),
        CornerRadius = new CornerRadius(3)
      };
      var cardContent = new Grid();
      cardContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
      cardContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(64) });
      var prefixPanel = new StackPanel();
      prefixPanel.Children.Add(new TextBlock
      {
        Text = label,
        FontWeight = FontWeights.SemiBold,
        Foreground = new SolidColorBrush(Color.FromRgb(55, 61, 64))
      });
      prefixPanel.Children.Add(new TextBlock
      {
        Text = StringTable.GetString289(),
        FontSize = 10,
        Foreground = Brushes.Gray,
        Margin = new Thickness(0, 2, 0, 0)
      });
      cardContent.Children.Add(prefixPanel);
      // A prefix already in Prefixes wins. Otherwise SetupStore.DefaultPrefix supplies the default,
      // and that default is computed even when the entry exists.
      string LookupPrefix() => Prefixes.GetValueOrDefault(key, SetupStore.DefaultPrefix(key));

      var prefixBox = new TextBox
      {
        Text = LookupPrefix(),
        Width = 56,
        Height = 29,
        Padding = new Thickness(6, 3, 6, 3),
        HorizontalContentAlignment = HorizontalAlignment.Center,
        VerticalContentAlignment = VerticalAlignment.Center,
        FontWeight = FontWeights.SemiBold,
        BorderBrush = new SolidColorBrush(Color.FromRgb(172, 126, 72)),
        ToolTip = StringTable.GetString496() + label + StringTable.GetString497()
      };
      // Writes the trimmed text on every change. Clearing the box stores an empty string rather
      // than falling back to the default.
      prefixBox.TextChanged += (_, _) => Prefixes[key] = prefixBox.Text.Trim();
      Grid.SetColumn(prefixBox, 1);
      cardContent.Children.Add(prefixBox);
      card.Child = cardContent;
      prefixTab.Children.Add(card);
    }

    AddTab(tabs, StringTable.GetString498(), prefixTab, StringTable.GetString499());

    var setupTab = new UniformGrid { Columns = 4, Rows = 2, Margin = new Thickness(10) };
    // Each call yields new setup objects, and SetupCard registers each one in _setups as its card
    // is built.
    foreach (DisciplineSetup setup in CreateSetups())
    {
      setupTab.Children.Add(SetupCard(setup));
    }
    AddTab(tabs, StringTable.GetString500(), new ScrollViewer { Content = setupTab, VerticalScrollBarVisibility = ScrollBarVisibility.Auto }, StringTable.GetString501());
    content.Children.Add(tabs);

    var finishBar = new StackPanel
    {
      Orientation = Orientation.Horizontal,
      HorizontalAlignment = HorizontalAlignment.Right,
      Margin = new Thickness(0, 12, 0, 0)
    };
    Button cancelButton = ActionButton(StringTable.GetString157(), 90);
    cancelButton.Click += (_, _) =>
    {
      // Closes without setting BuildRequested, so the caller sees neither a build nor a deletion.
      DialogResult = false;
      Close();
    };
    Button finishButton = ActionButton(StringTable.GetString316(), 205, accent: true);
    finishButton.Click += (_, _) =>
    {
      // Commits any open cell edit first. The elevation and story-height bindings update only on
      // lost focus, and the caller reads the rows after the dialog closes.
      _grid.CommitEdit();
      BuildRequested = true;
      DialogResult = true;
      Close();
    };
    finishBar.Children.Add(cancelButton);
    finishBar.Children.Add(finishButton);
    content.Children.Add(finishBar);
    panel.Child = content;
    return panel;
  }

  private static string? ReadViewPlanName(ViewPlan plan)
  {
    // The first parameter found wins and the second is a fallback. Null is returned when neither
    // exists or the value is null.
    Parameter? parameter = plan.LookupParameter(StringTable.GetString588()) ?? plan.LookupParameter(StringTable.GetString589());
    return parameter?.AsString()?.Trim();
  }

  /// <summary>
  /// Builds one setup card and keeps the setup object in sync with its view type, template and
  /// sub-discipline controls.
  /// </summary>
  private FrameworkElement SetupCard(DisciplineSetup setup)
  {
    _setups[setup.Key] = setup;
    var body = new StackPanel();
    body.Children.Add(new TextBlock
    {
      Text = setup.Label,
      FontWeight = FontWeights.SemiBold,
      FontSize = 13,
      Foreground = new SolidColorBrush(Color.FromRgb(64, 69, 72)),
      Margin = new Thickness(0, 0, 0, 5),
      ToolTip = StringTable.GetString502()
    });

    // Only view types of the family the setup requires are offered, sorted by name.
    List<ViewFamilyType> types = new FilteredElementCollector(_document).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>()
      .Where(viewType => viewType.ViewFamily == setup.RequiredFamily).OrderBy(viewType => viewType.Name).ToList();
    // The value path must yield an ElementId, which is what the selection checks below test for.
    var typeBox = new ComboBox { ItemsSource = types, DisplayMemberPath = StringTable.GetString468(), SelectedValuePath = StringTable.GetString503(), Height = 27, MinWidth = 170, ToolTip = StringTable.GetString504() };
    var templateBox = new ComboBox { DisplayMemberPath = StringTable.GetString468(), SelectedValuePath = StringTable.GetString503(), Height = 27, ToolTip = StringTable.GetString505() };
    var subDisciplineBox = new TextBox { Text = StringTable.GetString0(), Height = 27, Padding = new Thickness(5, 3, 5, 3), ToolTip = StringTable.GetString506() };

    body.Children.Add(new TextBlock { Text = StringTable.GetString298(), FontSize = 9, Foreground = Brushes.DimGray, ToolTip = typeBox.ToolTip });
    body.Children.Add(typeBox);
    body.Children.Add(new TextBlock { Text = StringTable.GetString301(), FontSize = 9, Foreground = Brushes.DimGray, ToolTip = templateBox.ToolTip });
    body.Children.Add(templateBox);
    body.Children.Add(new TextBlock { Text = StringTable.GetString304(), FontSize = 9, Foreground = Brushes.DimGray, ToolTip = subDisciplineBox.ToolTip });
    body.Children.Add(subDisciplineBox);

    SavedSetup? saved = _savedSetups.GetValueOrDefault(setup.Key);
    string defaultViewName = SetupStore.DefaultViewTypeName(setup.Key);
    ViewFamilyType? selectedType = saved == null ? null : types.FirstOrDefault(viewType => viewType.Name.Equals(saved.ViewType, StringComparison.OrdinalIgnoreCase));
    // A saved type is used only if SetupStore.IsMatch still accepts its name for this key.
    // Otherwise the choice falls back to an exact default name, then the first name containing the
    // default, then the first type. With no types at all, nothing is selected.
    if (selectedType != null && !SetupStore.IsMatch(setup.Key, selectedType.Name))
    {
      selectedType = null;
    }
    selectedType ??= types.FirstOrDefault(viewType => viewType.Name.Equals(defaultViewName, StringComparison.OrdinalIgnoreCase));
    selectedType ??= types.FirstOrDefault(viewType => viewType.Name.Contains(defaultViewName, StringComparison.OrdinalIgnoreCase));
    if (selectedType != null)
    {
      typeBox.SelectedItem = selectedType;
    }
    else if (types.Count > 0)
    {
      typeBox.SelectedIndex = 0;
    }

    // ViewTypeId is written only when a type is selected. With an empty list it keeps whatever
    // value the setup already had.
    if (typeBox.SelectedValue is ElementId selectedTypeId)
    {
      setup.ViewTypeId = selectedTypeId;
    }

    // Hooked after the initial selection, so that selection does not trigger a template refresh.
    // The explicit call below does that instead.
    typeBox.SelectionChanged += (_, _) =>
    {
      if (typeBox.SelectedValue is ElementId id)
      {
        setup.ViewTypeId = id;
      }

      RefreshTemplates();
    };

    // The list always starts with an entry carrying InvalidElementId, followed by templates whose
    // type id equals the chosen view type. Every type change resets the template choice to that
    // first entry.
    void RefreshTemplates()
    {
      var templateChoices = new List<ViewOption> { new ViewOption(StringTable.GetString307(), ElementId.InvalidElementId) };
      if (typeBox.SelectedValue is ElementId typeId)
      {
        templateChoices.AddRange(new FilteredElementCollector(_document).OfClass(typeof(View)).Cast<View>()
          .Where(view => view.IsTemplate && view.GetTypeId() == typeId)
          .OrderBy(view => view.Name)
          .Select(view => new ViewOption(view.Name, view.Id)));
      }

      templateBox.ItemsSource = templateChoices;
      templateBox.SelectedIndex = 0;
      setup.TemplateId = ElementId.InvalidElementId;
    }

    RefreshTemplates();

    if (saved != null)
    {
      // The saved template is matched by name, ignoring case, among the choices for the current
      // type. If there is no match, the first entry stays selected.
      if (templateBox.ItemsSource is IEnumerable<ViewOption> templateChoicesToApply)
      {
        ViewOption? match = templateChoicesToApply.FirstOrDefault(t => t.Name.Equals(saved.Template, StringComparison.OrdinalIgnoreCase));
        if (match is not null)
        {
          templateBox.SelectedItem = match;
          setup.TemplateId = match.Id;
        }
      }
      subDisciplineBox.Text = saved.SubDiscipline;
    }

    // Hooked only now, so it records later selections. Picking the first entry stores
    // InvalidElementId.
    templateBox.SelectionChanged += (_, _) =>
    {
      if (templateBox.SelectedValue is ElementId id)
      {
        setup.TemplateId = id;
      }
    };

    subDisciplineBox.TextChanged += (_, _) =>
    {
      setup.SubDiscipline = subDisciplineBox.Text;
    };

    // The text may have been set from the saved setup before the change handler was attached, so
    // it is copied to the setup once here.
    setup.SubDiscipline = subDisciplineBox.Text;

    var border = new Border { Child = body, Margin = new Thickness(5), Padding = new Thickness(12, 9, 12, 11), Background = new SolidColorBrush(Color.FromRgb(247, 247, 247)), BorderBrush = new SolidColorBrush(Color.FromRgb(207, 209, 210)), BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(3) };

    return border;
  }

  /// <summary>
  /// Yields the eight setups in the same key order as the prefix tab. One requires structural plan
  /// view types, one ceiling plan types, and the rest floor plan types.
  /// </summary>
  private IEnumerable<DisciplineSetup> CreateSetups()
  {
    yield return new DisciplineSetup {
      Key = StringTable.GetString203(),
      Label = StringTable.GetString203(),
      RequiredFamily = ViewFamily.FloorPlan
    };
    yield return new DisciplineSetup {
      Key = StringTable.GetString206(),
      Label = StringTable.GetString206(),
      RequiredFamily = ViewFamily.StructuralPlan
    };
    yield return new DisciplineSetup {
      Key = StringTable.GetString209(),
      Label = StringTable.GetString209(),
      RequiredFamily = ViewFamily.FloorPlan
    };

    yield return new DisciplineSetup {
      Key = StringTable.GetString477(),
      Label = StringTable.GetString618(),
      RequiredFamily = ViewFamily.FloorPlan
    };

    yield return new DisciplineSetup {
      Key = StringTable.GetString216(),
      Label = StringTable.GetString619(),
      RequiredFamily = ViewFamily.FloorPlan
    };

    yield return new DisciplineSetup {
      Key = StringTable.GetString220(),
      Label = StringTable.GetString220(),
      RequiredFamily = ViewFamily.FloorPlan
    };

    yield return new DisciplineSetup {
      Key = StringTable.GetString223(),
      Label = StringTable.GetString223(),
      RequiredFamily = ViewFamily.FloorPlan
    };

    yield return new DisciplineSetup {
      Key = StringTable.GetString480(),
      Label = StringTable.GetString480(),
      RequiredFamily = ViewFamily.CeilingPlan
    };
  }

  private FrameworkElement PreviewPanel()
  {
    var panel = new Border
    {
      Margin = new Thickness(0, 5, 24, 8),
      Background = new SolidColorBrush(Color.FromRgb(247, 250, 252)),
      BorderBrush = new SolidColorBrush(Color.FromRgb(220, 228, 234)),
      BorderThickness = new Thickness(1),
      CornerRadius = new CornerRadius(5)
    };
    var dock = new DockPanel();
    var title = new TextBlock
    {
      Text = StringTable.GetString310(),
      FontWeight = FontWeights.SemiBold,
      Foreground = new SolidColorBrush(Color.FromRgb(17, 48, 82)),
      Margin = new Thickness(12, 10, 12, 4)
    };
    DockPanel.SetDock(title, Dock.Top);
    dock.Children.Add(title);
    _previewCanvas.Margin = new Thickness(8);
    // Both the first load and every resize route through the same coalescing request.
    _previewCanvas.Loaded += (_, _) => RequestPreviewRender();
    _previewCanvas.SizeChanged += (_, _) => RequestPreviewRender();
    dock.Children.Add(_previewCanvas);
    panel.Child = dock;
    return panel;
  }

  private void RequestPreviewRender()
  {
    // Skips the request if a render is already pending. It also skips it before the canvas is
    // loaded, because the Loaded event requests one later.
    if (_previewRenderQueued || !_previewCanvas.IsLoaded)
    {
      return;
    }

    _previewRenderQueued = true;
    // ContextIdle runs the render after layout, when ActualWidth and ActualHeight hold the new
    // size.
    _previewCanvas.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(RenderPreview));
  }

  private void RenderPreview()
  {
    // Cleared first so that changes made during or after this render can queue another one.
    _previewRenderQueued = false;
    if (!_previewCanvas.IsLoaded)
    {
      return;
    }
    try
    {
      // An InvalidOperationException during drawing ends that render quietly and leaves whatever
      // is already on the canvas.
      RenderPreviewCore();
    }
    catch (InvalidOperationException)
    {
    }
  }

  private void RenderPreviewCore()
  {
    double width = _previewCanvas.ActualWidth;
    double height = _previewCanvas.ActualHeight;
    // Below 80 by 100 pixels the canvas is not cleared, so the previous drawing stays.
    if (width < 80 || height < 100)
    {
      return;
    }
    _previewCanvas.Children.Clear();
    double left = 18, right = width - 18;
    double bottom = height - 22;
    double top = 24;
    Brush ink = new SolidColorBrush(Color.FromArgb(75, 20, 126, 158));
    // Draws a house outline: walls on both sides, with the roof peak at the top centre and the
    // eaves 38 pixels lower.
    _previewCanvas.Children.Add(new Polyline
    {
      Stroke = ink,
      StrokeThickness = 2,
      Points = new PointCollection
      {
        new Point(left, bottom),
        new Point(left, top + 38),
        new Point(width / 2, top),
        new Point(right, top + 38),
        new Point(right, bottom)
      }
    });
    // Only included rows are drawn.
    List<LevelDefinition> selected = _rows.Where(row => row.Include).OrderByDescending(row => row.ElevationMeters).ToList();
    if (selected.Count == 0)
    {
      return;
    }
    double min = selected.Min(row => row.ElevationMeters);
    double max = selected.Max(row => row.ElevationMeters);
    // The 0.1 floor keeps a single level from dividing by zero. With one row the numerator is 0,
    // so its line sits at levelTop.
    double span = Math.Max(max - min, 0.1);
    double levelTop = top + 48;
    double levelBottom = bottom - 18;
    foreach (LevelDefinition row in selected)
    {
      // Maps elevation linearly from levelTop (highest) down to levelBottom (lowest). On a
      // 400-pixel-high canvas the band runs from 72 to 360. Levels at 6, 3 and 0 m then land at
      // 72, 216 and 360.
      double y = levelTop + (max - row.ElevationMeters) / span * (levelBottom - levelTop);
      _previewCanvas.Children.Add(new Line { X1 = left - 3, Y1 = y, X2 = right + 3, Y2 = y, Stroke = new SolidColorBrush(Color.FromArgb(155, 17, 48, 82)), StrokeThickness = 1, StrokeDashArray = new DoubleCollection { 5, 3 } });
      var label = new TextBlock
      {
        Text = row.Name + StringTable.GetString507() + UnitFormatter.FormatLength(UnitUtils.ConvertToInternalUnits(row.ElevationMeters, UnitTypeId.Meters), _document, 3),
        FontSize = 10,
        Background = new SolidColorBrush(Color.FromArgb(210, 247, 250, 252)),
        MaxWidth = width - 36,
        TextTrimming = TextTrimming.CharacterEllipsis
      };
      Canvas.SetLeft(label, left + 2);
      // Places each label 15 pixels above its dashed line.
      Canvas.SetTop(label, y - 15);
      _previewCanvas.Children.Add(label);
    }
  }

  private void Hook(LevelDefinition row)
  {
    // Attached once per row. Rows removed from the list are not unhooked here.
    row.PropertyChanged += (_, e) =>
    {
      // A story-height edit by the user, not a write from UpdateHeights, sets this row's elevation
      // to the next lower row's elevation plus the parsed height. Example: with levels at 6, 3 and
      // 0 m, setting the middle row's story to 4 moves it to 0 + 4 = 4 m.
      if (e.PropertyName == StringTable.GetString472() && !_updatingHeights)
      {
        var ordered = _rows.OrderByDescending(r => r.ElevationMeters).ToList();
        int index = ordered.IndexOf(row);
        // The lowest row has no level below it, and text that does not parse is ignored. In both
        // cases the elevation stays as it was.
        if (index >= 0 && index < ordered.Count - 1 && TryParseElevation(row.StoryHeightText, out double story))
        {
          row.ElevationMeters = ordered[index + 1].ElevationMeters + story;
        }
      }
      // Changes to elevation, name or inclusion recompute all story heights and request a redraw,
      // since the labels and spacing depend on them.
      if (e.PropertyName == StringTable.GetString462() || e.PropertyName == StringTable.GetString468() || e.PropertyName == StringTable.GetString464())
      {
        UpdateHeights();
        RequestPreviewRender();
      }
    };
  }

  /// <summary>
  /// Gives each row the distance down to the next lower row as its story-height text, and gives the
  /// lowest row a fixed text. Example: 6, 3 and 0 m give 3, 3 and the fixed text. Equal elevations
  /// give 0.
  /// </summary>
  private void UpdateHeights()
  {
    _updatingHeights = true;
    try
    {
      var ordered = _rows.OrderByDescending(row => row.ElevationMeters).ToList();
      for (int i = 0; i < ordered.Count; i++)
      {
        double? story = i == ordered.Count - 1 ? null : ordered[i].ElevationMeters - ordered[i + 1].ElevationMeters;
        ordered[i].StoryHeightText = i == ordered.Count - 1 ? StringTable.GetString508() : UnitFormatter.FormatLength(UnitUtils.ConvertToInternalUnits(story!.Value, UnitTypeId.Meters), _document, 3);
      }
    }
    finally
    {
      _updatingHeights = false;
    }
  }

  private bool TryParseElevation(string text, out double meters)
  {
    // UnitFormatter parses in the document's display units to internal units (feet), and the result
    // is converted to meters.
    if (UnitFormatter.TryParseLength(text, _document, out double feet))
    {
      meters = UnitUtils.ConvertFromInternalUnits(feet, UnitTypeId.Meters);
      return true;
    }
    // On failure the out value is 0 and the caller must check the return value.
    meters = 0;
    return false;
  }

  private void AddRow()
  {
    // A new row goes 3 m above the current highest, or to 0 when the list is empty. For example, a
    // highest level at 9 m gives 12 m.
    double elevation = _rows.Count == 0 ? 0 : _rows.Max(row => row.ElevationMeters) + 3;
    var row = new LevelDefinition
    {
      Name = StringTable.GetString274(),
      ElevationMeters = elevation,
      Architecture = true
    };
    _rows.Add(row);
    Hook(row);
    _grid.SelectedItem = row;
    UpdateHeights();
    RequestPreviewRender();
  }

  /// <summary>
  /// Copies the name with a suffix, every discipline flag and each custom group, and places the
  /// copy 3 m above the source. Nothing happens without a selection.
  /// </summary>
  private void DuplicateSelected()
  {
    if (_grid.SelectedItem is not LevelDefinition source)
    {
      return;
    }

    var copy = new LevelDefinition
    {
      Name = source.Name + StringTable.GetString509(),
      ElevationMeters = source.ElevationMeters + 3,
      Architecture = source.Architecture,
      Structure = source.Structure,
      Mechanical = source.Mechanical,
      Electrical = source.Electrical,
      Power = source.Power,
      Plumbing = source.Plumbing,
      Coordination = source.Coordination,
      Rcp = source.Rcp
    };
    foreach (string group in source.CustomGroups)
    {
      copy.CustomGroups.Add(group);
    }
    _rows.Add(copy);
    Hook(copy);
    _grid.SelectedItem = copy;
    UpdateHeights();
    RequestPreviewRender();
  }

  private void DeleteSelected()
  {
    if (_grid.SelectedItem is not LevelDefinition row)
    {
      _ = MessageBox.Show(StringTable.GetString510(), StringTable.GetString68(), MessageBoxButton.OK, MessageBoxImage.Information);
      return;
    }
    // A row not yet in the model is just removed from the list.
    if (!row.IsExisting)
    {
      _rows.Remove(row);
      UpdateHeights();
      RequestPreviewRender();
      return;
    }
    // If the stored id is missing or no longer resolves to a Level, the click does nothing.
    if (row.ExistingLevelId is null || _document.GetElement(row.ExistingLevelId) is not Level level)
    {
      return;
    }

    var deleteWindow = new DeleteWindow(_document, level) { Owner = this };
    // Only a confirmed delete window that returned a plan closes this dialog, with DeletionPlan
    // set and BuildRequested true.
    if (deleteWindow.ShowDialog() == true && deleteWindow.Plan != null)
    {
      DeletionPlan = deleteWindow.Plan;
      BuildRequested = true;
      DialogResult = true;
      Close();
    }
  }

  private static Button ActionButton(string text, double width, bool accent = false)
  {
    // A button created with this text is relabelled, so the delete button shows the same label and
    // icon as any button created with the replacement text.
    if (text == StringTable.GetString491())
    {
      text = StringTable.GetString283();
    }

    // The tooltip is chosen by comparing the final text. Any text not listed gets the generic
    // tooltip.
    string tooltip = text == StringTable.GetString277() ? StringTable.GetString511()
      : text == StringTable.GetString280() ? StringTable.GetString512()
      : text == StringTable.GetString283() ? StringTable.GetString513()
      : text == StringTable.GetString157() ? StringTable.GetString514()
      : StringTable.GetString515();
    object content = text;
    // Only this label gets a 16-pixel icon loaded from an absolute URI in front of the text.
    if (text == StringTable.GetString283())
    {
      var panel = new StackPanel { Orientation = Orientation.Horizontal };
      panel.Children.Add(new Image
      {
        Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(StringTable.GetString516(), UriKind.Absolute)),
        Width = 16,
        Height = 16,
        Margin = new Thickness(0, 0, 6, 0)
      });
      panel.Children.Add(new TextBlock { Text = text, VerticalAlignment = VerticalAlignment.Center });
      content = panel;
    }
    return new Button
    {
      Content = content,
      MinWidth = width,
      Height = 30,
      Padding = new Thickness(11, 5, 11, 5),
      Margin = new Thickness(6, 0, 0, 0),
      Background = accent ? new SolidColorBrush(Color.FromRgb(156, 111, 62)) : new SolidColorBrush(Color.FromRgb(247, 247, 247)),
      Foreground = accent ? Brushes.White : new SolidColorBrush(Color.FromRgb(48, 53, 56)),
      BorderBrush = new SolidColorBrush(Color.FromRgb(172, 126, 72)),
      FontWeight = accent ? FontWeights.SemiBold : FontWeights.Normal,
      ToolTip = tooltip
    };
  }

  private void AddTab(TabControl container, string label, object content, string toolTip)
  {
    container.Items.Add(new TabItem
    {
      Header = label,
      Content = content,
      ToolTip = toolTip
    });
  }

  private Level? GetExistingLevel(LevelDefinition row)
  {
    // Returns null when the element is missing or is not a Level.
    return _document.GetElement(row.ExistingLevelId) as Level;
  }

  private int CountRooms(Level level)
  {
    // Counts room instances, not types, whose LevelId is the given level.
    return new FilteredElementCollector(_document)
      .OfCategory(BuiltInCategory.OST_Rooms)
      .WhereElementIsNotElementType()
      .Count(element => element.LevelId == level.Id);
  }

  /// <summary>
  /// Its property names must match the display and value paths set on the template box, so that the
  /// name is shown and the id is read as the selected value.
  /// </summary>
  private sealed record ViewOption(string Name, ElementId Id);

  private void TriggerDeletion(object sender, RoutedEventArgs e)
  {
    // Takes only included rows that point to a level still present in the model. New rows and
    // unresolved ids are skipped.
    List<Level> levels = _rows.Where(row => row.Include && row.ExistingLevelId is not null)
      .Select(row => GetExistingLevel(row)).Where(level => level is not null).Cast<Level>().ToList();
    if (levels.Count == 0)
    {
      _ = MessageBox.Show(StringTable.GetString517(), StringTable.GetString68());
      return;
    }
    // Rooms are counted per level and summed.
    int roomCount = levels.Sum(level => CountRooms(level));
    int deletedCount = 0;
    // The probe deletes all chosen levels together only to learn how many elements would go,
    // including elements removed along with them. The finally block always rolls it back, so the
    // model is unchanged.
    using (Transaction probe = new(_document, StringTable.GetString518()))
    {
      probe.Start();
      try
      {
        deletedCount = _document.Delete(levels.Select(l => l.Id).ToList()).Count;
      }
      finally
      {
        probe.RollBack();
      }
    }
    // The confirmation reports the number of levels, the total count from the probe and the room
    // count.
    string message = $"{levels.Count}{StringTable.GetString519()}{deletedCount}{StringTable.GetString520()}{roomCount}{StringTable.GetString521()}";
    if (MessageBox.Show(message, StringTable.GetString522(), MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes)
    {
      return;
    }
    // One plan per level, each with an empty id array and the same combined deletedCount from the
    // single probe, not a per-level figure.
    DeletionPlans = levels.Select(level => new DeletionPlan(level.Id, Array.Empty<ElementId>(), true, level.Name, deletedCount)).ToList();
    BuildRequested = true;
    DialogResult = true;
    Close();
  }

  /// <summary>
  /// The target index for the last added discipline column in ConfigureGrid.
  /// </summary>
  private static readonly int GridColumnPositionCustomEnd = 10;

  /// <summary>
  /// Four property names map to separate display labels. Any other name is shown as it is.
  /// </summary>
  private static string GetDisciplineDisplayName(string propertyName)
  {
    if (propertyName == StringTable.GetString477())
    {
      return StringTable.GetString485();
    }
    if (propertyName == StringTable.GetString216())
    {
      return StringTable.GetString486();
    }
    if (propertyName == StringTable.GetString226())
    {
      return StringTable.GetString384();
    }
    if (propertyName == StringTable.GetString483())
    {
      return StringTable.GetString487();
    }
    return propertyName;
  }
}
