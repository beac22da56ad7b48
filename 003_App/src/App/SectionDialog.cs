/*
 * Builds the opening-settings form entirely in code and hands back an OpeningOptions object
 * through Result only when OK passes validation. The constructor creates the controls and fills
 * the profile and mode lists from the ItemKind and ItemState enums. It copies the supplied
 * material names into four editable combo boxes and wires every selection and check change to
 * UpdateEnabledState, either directly or through ApplyProfileDefaults. It then applies the current
 * profile's defaults and, if saved options are given, loads them over those defaults. OnOkClick
 * parses and range-checks the text boxes before building the result, while Cancel closes and
 * leaves Result null.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using System;
using App.Strings;

namespace App;

internal sealed class SectionDialog : System.Windows.Window
{
    private readonly System.Windows.Controls.ComboBox profileBox;
    private readonly System.Windows.Controls.ComboBox modeBox;
    private readonly System.Windows.Controls.ComboBox mainMaterialBox;
    private readonly System.Windows.Controls.ComboBox backMaterialBox;
    private readonly System.Windows.Controls.ComboBox pocketMaterialBox;
    private readonly System.Windows.Controls.ComboBox fullMaterialBox;
    private readonly System.Windows.Controls.TextBox widthBox;
    private readonly System.Windows.Controls.TextBox heightBox;
    private readonly System.Windows.Controls.TextBox thicknessBox;
    private readonly System.Windows.Controls.TextBox deductLeftBox;
    private readonly System.Windows.Controls.TextBox deductRightBox;
    private readonly System.Windows.Controls.TextBox minMainBox;
    private readonly System.Windows.Controls.CheckBox useLevelElevationCheckBox;
    private readonly System.Windows.Controls.CheckBox centerOnWallCheckBox;
    
    /// <summary>
    /// Backing field for Result. It stays null unless OnOkClick gets through both validation
    /// checks, because that is the only place that assigns it.
    /// </summary>
    private OpeningOptions result;

    internal OpeningOptions Result
    {
        get
        {
            return this.result;
        }
        private set
        {
            this.result = value;
        }
    }

    /// <summary>
    /// Both arguments may be null. Without saved options the form shows the first profile's
    /// defaults. A null material list leaves the four material boxes empty, but they stay editable,
    /// so names can still be typed.
    /// </summary>
    internal SectionDialog(OpeningOptions options = null, System.Collections.Generic.IEnumerable<string> materials = null)
    {
        this.profileBox = new System.Windows.Controls.ComboBox();
        this.modeBox = new System.Windows.Controls.ComboBox();
        // Editable so the user can type a material name that is not in the supplied list; ReadText
        // takes the box's Text rather than its selected item.
        this.mainMaterialBox = new System.Windows.Controls.ComboBox { IsEditable = true };
        this.backMaterialBox = new System.Windows.Controls.ComboBox { IsEditable = true };
        this.pocketMaterialBox = new System.Windows.Controls.ComboBox { IsEditable = true };
        this.fullMaterialBox = new System.Windows.Controls.ComboBox { IsEditable = true };
        // Each text box starts with a preset string that ApplyProfileDefaults and LoadOptions may
        // overwrite before the constructor returns.
        this.widthBox = CreateTextBox(StringDecoder.Text310());
        this.heightBox = CreateTextBox(StringDecoder.Text311());
        this.thicknessBox = CreateTextBox(StringDecoder.Text312());
        this.deductLeftBox = CreateTextBox(StringDecoder.Text313());
        this.deductRightBox = CreateTextBox(StringDecoder.Text314());
        this.minMainBox = CreateTextBox(StringDecoder.Text315());
        this.useLevelElevationCheckBox = new System.Windows.Controls.CheckBox { Content = LocalizedText.Localize(StringDecoder.Text206()), IsChecked = true, Margin = new System.Windows.Thickness(0, 8, 0, 4) };
        this.centerOnWallCheckBox = new System.Windows.Controls.CheckBox { Content = LocalizedText.Localize(StringDecoder.Text210()), Margin = new System.Windows.Thickness(0, 10, 0, 6) };

        this.Title = LocalizedText.Localize(StringDecoder.Text128());
        // Each size is the smaller of a fixed value and a share of the screen work area. On a 1920
        // by 1040 work area this gives a window of 600 by 820, while a 728-pixel-high work area
        // gives a height of 655.2 instead of 820.
        this.Width = Math.Min(600, System.Windows.SystemParameters.WorkArea.Width * 0.9);
        this.Height = Math.Min(820, System.Windows.SystemParameters.WorkArea.Height * 0.9);
        this.MinWidth = Math.Min(520, System.Windows.SystemParameters.WorkArea.Width * 0.7);
        this.MinHeight = Math.Min(620, System.Windows.SystemParameters.WorkArea.Height * 0.62);
        this.MaxWidth = System.Windows.SystemParameters.WorkArea.Width * 0.95;
        this.MaxHeight = System.Windows.SystemParameters.WorkArea.Height * 0.94;
        this.ResizeMode = System.Windows.ResizeMode.CanResize;
        this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
        this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(244, 245, 246));
        this.FontFamily = new System.Windows.Media.FontFamily(StringDecoder.Text316());

        // One item is added per enum value, in the order Enum.GetValues returns them. The Tag
        // carries the enum value that OnOkClick reads back, and LoadOptions relies on each item's
        // index equalling its enum's integer value.
        foreach (ItemKind kind in Enum.GetValues<ItemKind>())
        {
            this.profileBox.Items.Add(new System.Windows.Controls.ComboBoxItem { Content = GetProfileLabel(kind), Tag = kind });
        }

        // This runs before the SelectionChanged handler is attached below, so it triggers no
        // profile defaults; the constructor calls ApplyProfileDefaults explicitly at its end for
        // that reason.
        this.profileBox.SelectedIndex = 0;

        foreach (ItemState mode in Enum.GetValues<ItemState>())
        {
            this.modeBox.Items.Add(new System.Windows.Controls.ComboBoxItem { Content = GetModeLabel(mode), Tag = mode });
        }

        this.modeBox.SelectedIndex = 0;

        // Every material name goes into all four boxes, so the boxes always offer the same list,
        // in the same order and with any duplicates kept.
        foreach (string material in materials ?? Array.Empty<string>())
        {
            foreach (var comboBox in new[] { this.mainMaterialBox, this.backMaterialBox, this.pocketMaterialBox, this.fullMaterialBox })
            {
                comboBox.Items.Add(material);
            }
        }

        this.profileBox.SelectionChanged += this.OnProfileSelectionChanged;
        this.modeBox.SelectionChanged += this.OnModeSelectionChanged;
        this.useLevelElevationCheckBox.Checked += this.OnUseLevelElevationChecked;
        this.useLevelElevationCheckBox.Unchecked += this.OnUseLevelElevationUnchecked;
        this.centerOnWallCheckBox.Checked += this.OnCenterOnWallChecked;
        this.centerOnWallCheckBox.Unchecked += this.OnCenterOnWallUnchecked;

        // The root grid has three rows: an auto-height title area, a middle row that takes all
        // remaining height for the form, and an auto-height button footer.
        var root = new System.Windows.Controls.Grid { Margin = new System.Windows.Thickness(28) };
        root.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = System.Windows.GridLength.Auto });
        root.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
        root.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = System.Windows.GridLength.Auto });

        var title = new System.Windows.Controls.StackPanel();
        // The heading reuses the localized window title, applies a text substitution to it and
        // upper-cases it with invariant rules.
        title.Children.Add(new System.Windows.Controls.TextBlock
        {
            Text = LocalizedText.Localize(StringDecoder.Text128()).Replace(StringDecoder.Text71(), StringDecoder.Text0()).ToUpperInvariant(),
            FontSize = 22,
            FontWeight = System.Windows.FontWeights.SemiBold,
            Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(17, 48, 82))
        });
        title.Children.Add(new System.Windows.Controls.TextBlock
        {
            Text = LocalizedText.Localize(StringDecoder.Text116()),
            TextWrapping = System.Windows.TextWrapping.Wrap,
            Margin = new System.Windows.Thickness(0, 6, 0, 20),
            Foreground = System.Windows.Media.Brushes.DimGray
        });
        System.Windows.Controls.Grid.SetRow(title, 0);
        root.Children.Add(title);

        var form = new System.Windows.Controls.Grid();
        form.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(210) });
        form.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition());
        // Seventeen auto rows are reserved, and the form fills rows 0 to 14: seven labelled rows,
        // two check boxes, five more labelled rows and the hint. The unused auto rows take no
        // height.
        for (int i = 0; i < 17; i++)
        {
            form.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = System.Windows.GridLength.Auto });
        }

        // The post-increment gives each control the next free row, so reordering these calls
        // reorders the form.
        int row = 0;
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text179()), this.profileBox);
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text183()), this.modeBox);
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text186()), this.widthBox);
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text190()), this.heightBox);
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text194()), this.thicknessBox);
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text198()), this.deductLeftBox);
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text202()), this.deductRightBox);
        System.Windows.Controls.Grid.SetRow(this.useLevelElevationCheckBox, row++);
        System.Windows.Controls.Grid.SetColumnSpan(this.useLevelElevationCheckBox, 2);
        form.Children.Add(this.useLevelElevationCheckBox);
        System.Windows.Controls.Grid.SetRow(this.centerOnWallCheckBox, row++);
        System.Windows.Controls.Grid.SetColumnSpan(this.centerOnWallCheckBox, 2);
        form.Children.Add(this.centerOnWallCheckBox);
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text214()), this.minMainBox);
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text218()), this.mainMaterialBox);
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text226()), this.backMaterialBox);
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text230()), this.pocketMaterialBox);
        AddRow(form, row++, LocalizedText.Localize(StringDecoder.Text234()), this.fullMaterialBox);

        var materialHint = new System.Windows.Controls.TextBlock
        {
            Text = LocalizedText.Localize(StringDecoder.Text246()) + StringDecoder.Text30() + LocalizedText.Localize(StringDecoder.Text238()), TextWrapping = System.Windows.TextWrapping.Wrap, Foreground = System.Windows.Media.Brushes.DimGray, Margin = new System.Windows.Thickness(0, 10, 0, 0)
        };
        System.Windows.Controls.Grid.SetRow(materialHint, row);
        System.Windows.Controls.Grid.SetColumnSpan(materialHint, 2);
        form.Children.Add(materialHint);

        // Only the form scrolls, so the title and the OK and Cancel buttons stay visible when the
        // window is shorter than the form.
        var scroll = new System.Windows.Controls.ScrollViewer { Content = form, VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto };
        System.Windows.Controls.Grid.SetRow(scroll, 1);
        root.Children.Add(scroll);

        var footer = new System.Windows.Controls.StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal, HorizontalAlignment = System.Windows.HorizontalAlignment.Right, Margin = new System.Windows.Thickness(0, 22, 0, 0) };
        // The second argument picks the style: false gives Cancel the plain look and true gives OK
        // the coloured one. Cancel is added first, so OK sits rightmost.
        var cancelButton = Button(LocalizedText.Localize(StringDecoder.Text176()), false);
        cancelButton.Click += this.OnCancelClick;
        var okButton = Button(LocalizedText.Localize(StringDecoder.Text172()), true);
        okButton.Click += this.OnOkClick;
        footer.Children.Add(cancelButton);
        footer.Children.Add(okButton);
        System.Windows.Controls.Grid.SetRow(footer, 2);
        root.Children.Add(footer);

        this.Content = root;
        // Defaults are applied first and saved options second, so a loaded value wins over the
        // profile default for the same box.
        this.ApplyProfileDefaults();
        if (options != null)
        {
            this.LoadOptions(options);
        }
    }

    /// <summary>
    /// Validates in two stages, and each stage shows its own message and returns without closing.
    /// It then copies every field into a fresh OpeningOptions and closes with a true dialog result.
    /// </summary>
    private void OnOkClick(object sender, System.Windows.RoutedEventArgs e)
    {
        // Every box must parse, even when disabled. Width and height must be at least 100,
        // thickness not negative, the right deduction at least 10, and minMain at least 1 and
        // below a quarter of the smaller of width and height. For example, with width 900 and
        // height 2100 the limit is 900 / 4 = 225, so minMain must lie in [1, 225).
        if (!TryParseNumber(this.widthBox, out double width) || !TryParseNumber(this.heightBox, out double height) || !TryParseNumber(this.thicknessBox, out double thickness) || !TryParseNumber(this.deductLeftBox, out double deductL)
            || !TryParseNumber(this.deductRightBox, out double deductR) || !TryParseNumber(this.minMainBox, out double minMain) || width < 100 || height < 100 || thickness < 0 || deductR < 10
            || minMain < 1 || minMain >= Math.Min(width, height) / 4)
        {
            System.Windows.MessageBox.Show(LocalizedText.Localize(StringDecoder.Text250()), LocalizedText.Localize(StringDecoder.Text132()));
            return;
        }

        var mode = (ItemState)((System.Windows.Controls.ComboBoxItem)this.modeBox.SelectedItem).Tag;
        // In any mode other than Unset, the left deduction must be positive, below the height and
        // not above the width. When centring on the wall is checked, it must also exceed minMain.
        if (mode != ItemState.Unset && (deductL <= 0 || deductL >= height || deductL > width || (this.centerOnWallCheckBox.IsChecked == true && deductL <= minMain)))
        {
            System.Windows.MessageBox.Show(LocalizedText.Localize(StringDecoder.Text254()), LocalizedText.Localize(StringDecoder.Text132()));
            return;
        }

        var main = ReadText(this.mainMaterialBox);
        var back = ReadText(this.backMaterialBox);
        var pocket = ReadText(this.pocketMaterialBox);
        var full = ReadText(this.fullMaterialBox);

        var options = new OpeningOptions();
        options.SetProfile((ItemKind)((System.Windows.Controls.ComboBoxItem)this.profileBox.SelectedItem).Tag);
        options.SetMode(mode);
        options.SetWidth(width);
        options.SetHeight(height);
        options.SetElevationOffset(thickness);
        // In Active mode the sill height is derived from the width and the left deduction is
        // ignored; width 900 stores 450.
        options.SetSillHeight(mode == ItemState.Active ? width / 2 : deductL);
        // The right deduction is stored even when its box is disabled, so whatever text that box
        // holds has already been validated above.
        options.SetMaxWidth(deductR);
        options.SetUseLevelElevation(this.useLevelElevationCheckBox.IsChecked == true);
        options.SetCenterOnWall(this.centerOnWallCheckBox.IsChecked == true);
        options.SetDepth(minMain);
        options.SetPostMaterial(main);
        options.SetHeadMaterial(back);
        options.SetSillMaterial(pocket);
        options.SetRevealMaterial(full);
        this.Result = options;

        // Setting DialogResult requires the window to have been opened with ShowDialog; WPF throws
        // InvalidOperationException otherwise.
        this.DialogResult = true;
        this.Close();
    }

    /// <summary>
    /// Resets only the boxes tied to the selected profile and returns early when no item is
    /// selected. Width, deductions and materials keep whatever the user entered.
    /// </summary>
    private void ApplyProfileDefaults()
    {
        if (!(this.profileBox.SelectedItem is System.Windows.Controls.ComboBoxItem item))
        {
            return;
        }

        // Every profile sets thickness and the level-elevation check box. Unknown and Shipped
        // leave height unchanged, while Pending, Delivered and Returned also reset it.
        switch ((ItemKind)item.Tag)
        {
            case ItemKind.Unknown:
                this.thicknessBox.Text = StringDecoder.Text312();
                this.useLevelElevationCheckBox.IsChecked = true;
                break;
            case ItemKind.Pending:
                this.thicknessBox.Text = StringDecoder.Text310();
                this.heightBox.Text = StringDecoder.Text317();
                this.useLevelElevationCheckBox.IsChecked = true;
                break;
            case ItemKind.Shipped:
                this.thicknessBox.Text = StringDecoder.Text312();
                this.useLevelElevationCheckBox.IsChecked = false;
                break;
            case ItemKind.Delivered:
                this.thicknessBox.Text = StringDecoder.Text310();
                this.heightBox.Text = StringDecoder.Text317();
                this.useLevelElevationCheckBox.IsChecked = false;
                break;
            case ItemKind.Returned:
                this.thicknessBox.Text = StringDecoder.Text318();
                this.heightBox.Text = StringDecoder.Text319();
                this.useLevelElevationCheckBox.IsChecked = false;
                break;
        }
        // This is called last because the check box state just set decides whether the
        // right-deduction and full-material boxes are enabled.
        this.UpdateEnabledState();
    }

    /// <summary>
    /// Copies saved options into the controls.
    /// </summary>
    private void LoadOptions(OpeningOptions options)
    {
        // Changing SelectedIndex raises SelectionChanged, which runs ApplyProfileDefaults, so the
        // lines below must stay after this one so the stored values overwrite those defaults.
        // These casts assume each enum's values run 0, 1, 2 and so on, matching the item order
        // built in the constructor.
        this.profileBox.SelectedIndex = (int)options.GetProfile();
        this.modeBox.SelectedIndex = (int)options.GetMode();
        // ToString with a format formats using the current culture, while TryParseNumber reads
        // text back as invariant after turning commas into points.
        this.widthBox.Text = options.GetWidth().ToString(StringDecoder.Text312());
        this.heightBox.Text = options.GetHeight().ToString(StringDecoder.Text312());
        this.thicknessBox.Text = options.GetElevationOffset().ToString(StringDecoder.Text312());
        this.deductLeftBox.Text = options.GetSillHeight().ToString(StringDecoder.Text312());
        this.deductRightBox.Text = options.GetMaxWidth().ToString(StringDecoder.Text312());
        this.useLevelElevationCheckBox.IsChecked = options.GetUseLevelElevation();
        this.centerOnWallCheckBox.IsChecked = options.GetCenterOnWall();
        this.minMainBox.Text = options.GetDepth().ToString(StringDecoder.Text135());
        this.mainMaterialBox.Text = options.GetPostMaterial();
        this.backMaterialBox.Text = options.GetHeadMaterial();
        this.pocketMaterialBox.Text = options.GetSillMaterial();
        this.fullMaterialBox.Text = options.GetRevealMaterial();
        this.UpdateEnabledState();
    }

    /// <summary>
    /// Derives every enabled flag from the mode index and the two check boxes. It is called after
    /// any change to them and after defaults or loaded values are applied.
    /// </summary>
    private void UpdateEnabledState()
    {
        // Index 0 is the first ItemState value, and only that mode disables the left deduction,
        // matching the Unset exemption in OnOkClick.
        this.deductLeftBox.IsEnabled = this.modeBox.SelectedIndex > 0;
        this.deductRightBox.IsEnabled = this.useLevelElevationCheckBox.IsChecked != true;
        bool pockets = this.centerOnWallCheckBox.IsChecked == true;
        // The depth box and all material boxes follow the centre-on-wall check box.
        foreach (var control in new System.Windows.Controls.Control[] { this.minMainBox, this.mainMaterialBox, this.backMaterialBox, this.pocketMaterialBox, this.fullMaterialBox })
        {
            control.IsEnabled = pockets;
        }

        // This overrides the loop for the full-material box, which also needs level elevation
        // unchecked.
        this.fullMaterialBox.IsEnabled = pockets && this.useLevelElevationCheckBox.IsChecked != true;
    }

    private static string ReadText(System.Windows.Controls.ComboBox box)
    {
        // Trims the typed text and falls back to Text0 when Text is null.
        return box.Text?.Trim() ?? StringDecoder.Text0();
    }

    /// <summary>
    /// Puts the label in column 0 and the control in column 1 of the given row. It overwrites the
    /// control's margin and fixes its height at 32.
    /// </summary>
    private static void AddRow(System.Windows.Controls.Grid grid, int row, string text, System.Windows.Controls.Control control)
    {
        var label = new System.Windows.Controls.TextBlock { Text = text, VerticalAlignment = System.Windows.VerticalAlignment.Center, Margin = new System.Windows.Thickness(0, 0, 12, 10), FontWeight = System.Windows.FontWeights.SemiBold };
        control.Margin = new System.Windows.Thickness(0, 0, 0, 10);
        control.Height = 32;
        System.Windows.Controls.Grid.SetRow(label, row);
        System.Windows.Controls.Grid.SetRow(control, row);
        System.Windows.Controls.Grid.SetColumn(control, 1);
        grid.Children.Add(label);
        grid.Children.Add(control);
    }

    /// <summary>
    /// Creates a text box with the given initial text, vertically centred and padded.
    /// </summary>
    private static System.Windows.Controls.TextBox CreateTextBox(string text)
    {
        return new System.Windows.Controls.TextBox { Text = text, VerticalContentAlignment = System.Windows.VerticalAlignment.Center, Padding = new System.Windows.Thickness(8, 2, 8, 2) };
    }

    /// <summary>
    /// When primary is true the button gets the teal background and white text used for OK;
    /// otherwise it is white with black text.
    /// </summary>
    private static System.Windows.Controls.Button Button(string text, bool primary)
    {
        var button = new System.Windows.Controls.Button { Content = text, MinWidth = 110, Height = 38, Margin = new System.Windows.Thickness(8, 0, 0, 0) };
        button.Background = primary
            ? new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(20, 126, 158))
            : System.Windows.Media.Brushes.White;
        button.Foreground = primary ? System.Windows.Media.Brushes.White : System.Windows.Media.Brushes.Black;
        button.BorderBrush = System.Windows.Media.Brushes.Gray;
        return button;
    }

    /// <summary>
    /// Commas are turned into points before an invariant parse, so "1,5" reads as 1.5. Text holding
    /// both a comma and a point, such as "1,000.5", becomes "1.000.5" and fails. NumberStyles.Float
    /// allows surrounding whitespace, a sign and an exponent, but not thousands separators.
    /// </summary>
    private static bool TryParseNumber(System.Windows.Controls.TextBox box, out double value)
    {
        return double.TryParse(box.Text.Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
    }

    private static string GetProfileLabel(ItemKind kind)
    {
        // The default arm labels Returned and any other value.
        return LocalizedText.Localize(kind switch { ItemKind.Unknown => StringDecoder.Text258(), ItemKind.Pending => StringDecoder.Text262(), ItemKind.Shipped => StringDecoder.Text266(), ItemKind.Delivered => StringDecoder.Text270(), _ => StringDecoder.Text274() });
    }

    private static string GetModeLabel(ItemState mode)
    {
        // The default arm labels every mode other than Unset and Active.
        return LocalizedText.Localize(mode switch { ItemState.Unset => StringDecoder.Text278(), ItemState.Active => StringDecoder.Text281(), _ => StringDecoder.Text284() });
    }

    /// <summary>
    /// Switching profile reapplies defaults and overwrites any edits the user made to the thickness
    /// and height boxes and to the level-elevation check box.
    /// </summary>
    private void OnProfileSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        this.ApplyProfileDefaults();
    }

    private void OnModeSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        this.UpdateEnabledState();
    }

    private void OnUseLevelElevationChecked(object sender, System.Windows.RoutedEventArgs e)
    {
        this.UpdateEnabledState();
    }

    private void OnUseLevelElevationUnchecked(object sender, System.Windows.RoutedEventArgs e)
    {
        this.UpdateEnabledState();
    }

    private void OnCenterOnWallChecked(object sender, System.Windows.RoutedEventArgs e)
    {
        this.UpdateEnabledState();
    }

    private void OnCenterOnWallUnchecked(object sender, System.Windows.RoutedEventArgs e)
    {
        this.UpdateEnabledState();
    }

    /// <summary>
    /// Closes without setting DialogResult or Result, so ShowDialog returns false and Result stays
    /// null.
    /// </summary>
    private void OnCancelClick(object sender, System.Windows.RoutedEventArgs e)
    {
        this.Close();
    }
}
