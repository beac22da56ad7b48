/*
 * Builds a settings window in code with two choice lists: one starts from
 * LanguageSettings.LanguageChoice and the other from UnitChoice. It also adds Close and Save
 * buttons. All labels come from Translator.TranslateCaseInsensitive at construction, so they use
 * the language that is current when the window opens. Save writes both choices through
 * LanguageSettings.SaveChoices, confirms with a message box and closes with DialogResult true.
 * Close saves nothing.
 */
namespace LicenseCheck;

using System.Windows;
using System.Windows.Controls;
using Localization = global::Localization;

internal sealed class SettingsWindow:Window
{
internal SettingsWindow()
    {
        Title=Localization.StringPool.GetString71()+Translator.TranslateCaseInsensitive(Localization.StringPool.GetString118());
        Width=500;
        MinWidth=460;
        // Height follows the content but is capped at 90% of the work area, and the ScrollViewer
        // set as Content scrolls anything taller.
        SizeToContent=SizeToContent.Height;
        MaxHeight=SystemParameters.WorkArea.Height*0.9;
        ResizeMode=ResizeMode.CanResizeWithGrip;
        WindowStartupLocation=WindowStartupLocation.CenterScreen;

        var panel=new StackPanel{Margin=new Thickness(24)};
        panel.Children.Add(new TextBlock{Text=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString118()).ToUpperInvariant(),FontSize=19,FontWeight=FontWeights.SemiBold,Margin=new Thickness(0,0,0,20)});
        panel.Children.Add(new TextBlock{Text=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString122()),FontWeight=FontWeights.SemiBold});

        var languageCombo=new ComboBox{Margin=new Thickness(0,5,0,15),Height=30,SelectedValuePath=Localization.StringPool.GetString448()};
        languageCombo.Items.Add(new ComboBoxItem{Content=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString129()),Tag=InterfaceLanguage.None});
        languageCombo.Items.Add(new ComboBoxItem{Content=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString133()),Tag=InterfaceLanguage.Low});
        languageCombo.Items.Add(new ComboBoxItem{Content=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString136()),Tag=InterfaceLanguage.Medium});
        languageCombo.Items.Add(new ComboBoxItem{Content=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString139()),Tag=InterfaceLanguage.Full});
        // SelectedValue is matched against each item through the GetString448 path. A stored value
        // that matches no item leaves nothing selected, and Save then stores InterfaceLanguage.None.
        languageCombo.SelectedValue=LanguageSettings.LanguageChoice;
        panel.Children.Add(languageCombo);

        panel.Children.Add(new TextBlock{Text=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString126()),FontWeight=FontWeights.SemiBold});
        var unitCombo=new ComboBox{Margin=new Thickness(0,5,0,20),Height=30,SelectedValuePath=Localization.StringPool.GetString448()};
        unitCombo.Items.Add(new ComboBoxItem{Content=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString142()),Tag=Mode.Off});
        unitCombo.Items.Add(new ComboBoxItem{Content=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString146()),Tag=Mode.On});
        unitCombo.Items.Add(new ComboBoxItem{Content=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString150()),Tag=Mode.Auto});
        // Uses the same matching as the list above. An unmatched setting leaves the list empty and
        // Save stores Mode.Off.
        unitCombo.SelectedValue=LanguageSettings.UnitChoice;
        panel.Children.Add(unitCombo);

        var buttons=new StackPanel{Orientation=Orientation.Horizontal,HorizontalAlignment=HorizontalAlignment.Right};
        var close=new Button{Content=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString156()),MinWidth=90,Margin=new Thickness(0,0,8,0),Padding=new Thickness(10,6,10,6)};
        close.Click+=this.OnCloseClicked;
        var save=new Button{Content=Translator.TranslateCaseInsensitive(Localization.StringPool.GetString153()),MinWidth=100,Padding=new Thickness(10,6,10,6)};
        save.Click+=(_,__)=>
        {
            LanguageSettings.SaveChoices((InterfaceLanguage)(languageCombo.SelectedValue??InterfaceLanguage.None),(Mode)(unitCombo.SelectedValue??Mode.Off));
            MessageBox.Show(Translator.TranslateCaseInsensitive(Localization.StringPool.GetString159()),Localization.StringPool.GetString68());
            // DialogResult can be set only on a window opened with ShowDialog, as
            // ProductSettingsCommand does. Setting it makes ShowDialog return true.
            DialogResult=true;
            Close();
        };
        buttons.Children.Add(close);
        buttons.Children.Add(save);
        panel.Children.Add(buttons);

        Content=new ScrollViewer{Content=panel,VerticalScrollBarVisibility=ScrollBarVisibility.Auto};
    }

    private void OnCloseClicked(object sender,RoutedEventArgs? e)
        => Close();
}
