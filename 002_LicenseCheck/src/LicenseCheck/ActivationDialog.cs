/*
 * Builds the activation window entirely in code as a seven-row grid. From top to bottom it holds a
 * title, guidance text, the read-only machine code with a copy button, a multiline box for the
 * activation code, a status line, purchase and browse buttons, and cancel and activate buttons.
 * The activate and browse handlers call LicenseValidator and, on success, set DialogResult to
 * true. That closes the modal window and lets CheckLicense recheck the saved license. All visible
 * text passes through L, which picks one of three strings based on the language code fixed in the
 * constructor.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Localization;

namespace LicenseCheck;

internal sealed class ActivationDialog : Window
{
    private readonly string _productCode;
    /// <summary>
    /// Set once at construction: the UI culture's two-letter code when it is GetString54 or
    /// GetString70, otherwise GetString37. It drives L, LocalizeMessage and the purchase link.
    /// </summary>
    private readonly string _languageCode;
    private readonly TextBox _licenseInput;
    /// <summary>
    /// Shared status line for copy, error and success text. Every handler sets its color and text
    /// together.
    /// </summary>
    private readonly TextBlock _message;
    /// <summary>
    /// The machine code is passed in rather than recomputed, so the shown and copied text is
    /// exactly what CheckLicense got from GetMachineId.
    /// </summary>
    internal ActivationDialog(string productCode, string productName, string machineCode)
    {
        _productCode = productCode;
        string uiLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        _languageCode = uiLanguage == StringPool.GetString54() || uiLanguage == StringPool.GetString70()
            ? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName
            : StringPool.GetString37();
        _licenseInput = new TextBox
        {
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            MinHeight = 145,
        };
        _message = new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            Foreground = Brushes.DimGray,
        };

        Title = StringPool.GetString71() + productName;
        Width = 720;
        Height = 570;
        MinWidth = 620;
        MinHeight = 520;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Brushes.White;

        Grid root = new Grid { Margin = new Thickness(28) };
        // Only row 3, the activation input, is star-sized, so it takes any extra height when the
        // window grows. The other six rows size to their content.
        for (int index = 0; index < 7; index++)
        {
            root.RowDefinitions.Add(new RowDefinition
            {
                Height = index == 3
                    ? new GridLength(1, GridUnitType.Star)
                    : GridLength.Auto,
            });
        }

        TextBlock title = new TextBlock
        {
            Text = L(StringPool.GetString72(), StringPool.GetString73(), StringPool.GetString74()),
            FontSize = 24,
            FontWeight = FontWeights.Bold,
            Foreground = new SolidColorBrush(Color.FromRgb(
                17,
                48,
                82)),
        };
        root.Children.Add(title);

        TextBlock guide = new TextBlock
        {
            Text = L(StringPool.GetString75(), StringPool.GetString76(), StringPool.GetString77()),
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 10, 0, 18),
        };
        Grid.SetRow(guide, 1);
        root.Children.Add(guide);

        Grid codeRow = new Grid { Margin = new Thickness(0, 0, 0, 18) };
        codeRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        codeRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        TextBox codeBox = new TextBox { Text = machineCode, IsReadOnly = true };
        codeBox.FontFamily = new FontFamily(StringPool.GetString78());
        codeBox.FontSize = 15;
        codeBox.Padding = new Thickness(10);
        codeBox.VerticalContentAlignment = VerticalAlignment.Center;
        Button copyButton = CreateButton(L(StringPool.GetString79(), StringPool.GetString80(), StringPool.GetString81()));
        copyButton.Margin = new Thickness(10, 0, 0, 0);
        // Clipboard.SetText can throw, for example while another process holds the clipboard, so
        // the error is shown in the status line instead.
        copyButton.Click += (s, e) =>
        {
            try
            {
                Clipboard.SetText(machineCode);
                _message.Text = L(StringPool.GetString551(), StringPool.GetString552(), StringPool.GetString553());
            }
            catch (Exception ex)
            {
                _message.Text = ex.Message;
            }
        };
        codeRow.Children.Add(codeBox);
        Grid.SetColumn(copyButton, 1);
        codeRow.Children.Add(copyButton);
        Grid.SetRow(codeRow, 2);
        root.Children.Add(codeRow);

        DockPanel licensePanel = new DockPanel();
        TextBlock licenseLabel = new TextBlock
        {
            Text = L(StringPool.GetString82(), StringPool.GetString83(), StringPool.GetString84()),
            FontWeight = FontWeights.Bold,
            Margin = new Thickness(0, 0, 0, 6),
        };
        // The label is docked to the top, and the input, added last, fills the remaining space
        // because DockPanel fills its last child by default.
        DockPanel.SetDock(licenseLabel, Dock.Top);
        licensePanel.Children.Add(licenseLabel);
        licensePanel.Children.Add(_licenseInput);
        Grid.SetRow(licensePanel, 3);
        root.Children.Add(licensePanel);

        _message.Margin = new Thickness(0, 10, 0, 10);
        Grid.SetRow(_message, 4);
        root.Children.Add(_message);

        StackPanel licenseButtons = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            HorizontalAlignment = HorizontalAlignment.Left,
        };
        Button linkButton = CreateButton(L(StringPool.GetString85(), StringPool.GetString86(), StringPool.GetString87()));
        // The link is built at click time. If nothing can open it, OpenUri swallows the error and
        // the click has no effect.
        linkButton.Click += (s, e) => OpenUri(LicenseValidator.BuildPurchaseLink(productCode, _languageCode));
        licenseButtons.Children.Add(linkButton);

        Button browseButton = CreateButton(L(StringPool.GetString88(), StringPool.GetString89(), StringPool.GetString90()));
        browseButton.Margin = new Thickness(10, 0, 0, 0);
        browseButton.Click += BrowseLicense;
        licenseButtons.Children.Add(browseButton);
        Grid.SetRow(licenseButtons, 5);
        root.Children.Add(licenseButtons);

        StackPanel buttons = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new Thickness(0, 18, 0, 0),
        };
        Button cancelButton = CreateButton(L(StringPool.GetString91(), StringPool.GetString92(), StringPool.GetString93()));
        // Closing without setting DialogResult makes ShowDialog return false, so CheckLicense
        // reports no license.
        cancelButton.Click += (s, e) => Close();
        buttons.Children.Add(cancelButton);

        Button activateButton = CreateButton(L(StringPool.GetString94(), StringPool.GetString95(), StringPool.GetString96()));
        activateButton.Margin = new Thickness(10, 0, 0, 0);
        activateButton.Background = new SolidColorBrush(Color.FromRgb(239, 138, 46));
        activateButton.FontWeight = FontWeights.Bold;
        activateButton.Click += Activate;
        buttons.Children.Add(activateButton);
        Grid.SetRow(buttons, 6);
        root.Children.Add(buttons);

        Content = root;
    }
    /// <summary>
    /// Rejects blank input before any decoding. A failure shows a localized prefix plus the
    /// validator's message translated by LocalizeMessage. Success sets DialogResult to true, which
    /// closes the modal window straight away.
    /// </summary>
    private void Activate(object sender, RoutedEventArgs e)
    {
        if (string.IsNullOrWhiteSpace(_licenseInput.Text))
        {
            _message.Foreground = Brushes.Firebrick;
            _message.Text = L(StringPool.GetString97(), StringPool.GetString98(), StringPool.GetString99());
            return;
        }

        if (!LicenseValidator.ActivateFromToken(_licenseInput.Text, _productCode, out string result))
        {
            _message.Foreground = Brushes.Firebrick;
            _message.Text = L(StringPool.GetString100(), StringPool.GetString101(), StringPool.GetString102())
                + LicenseValidator.LocalizeMessage(result, _languageCode);
            return;
        }

        _message.Foreground = Brushes.SeaGreen;
        _message.Text = L(StringPool.GetString103(), StringPool.GetString104(), StringPool.GetString105());
        DialogResult = true;
    }

    /// <summary>
    /// A cancelled file picker changes nothing. Otherwise the chosen file goes through
    /// ActivateFromFile, with the same failure and success handling as Activate.
    /// </summary>
    private void BrowseLicense(object sender, RoutedEventArgs e)
    {
        Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog
        {
            Filter = StringPool.GetString106(),
            CheckFileExists = true,
            Multiselect = false,
        };
        if (dialog.ShowDialog() != true)
        {
            return;
        }

        if (!LicenseValidator.ActivateFromFile(dialog.FileName, _productCode, out string result))
        {
            _message.Foreground = Brushes.Firebrick;
            _message.Text = L(StringPool.GetString107(), StringPool.GetString108(), StringPool.GetString109())
                + LicenseValidator.LocalizeMessage(result, _languageCode);
            return;
        }

        _message.Foreground = Brushes.SeaGreen;
        _message.Text = L(StringPool.GetString110(), StringPool.GetString111(), StringPool.GetString112());
        DialogResult = true;
    }
    /// <summary>
    /// Common padding and minimum width keep all dialog buttons a similar size.
    /// </summary>
    private static Button CreateButton(string text)
    {
        Button button = new Button { Content = text, Padding = new Thickness(14, 8, 14, 8) };
        button.MinWidth = 110;
        return button;
    }
    /// <summary>
    /// The arguments are not in language order: primary serves GetString54, secondary serves
    /// GetString70, and standard serves every other code, which the constructor has already
    /// narrowed to GetString37.
    /// </summary>
    private string L(string primary, string standard, string secondary)
    {
        if (_languageCode == StringPool.GetString54())
        {
            return primary;
        }

        return _languageCode == StringPool.GetString70() ? secondary : standard;
    }

    /// <summary>
    /// UseShellExecute must be true for Process.Start to open a URI with its default handler on
    /// .NET. Any failure is ignored.
    /// </summary>
    private static void OpenUri(string uri)
    {
        try
        {
            Process.Start(new ProcessStartInfo(uri) { UseShellExecute = true });
        }
        catch
        {
        }
    }
}
