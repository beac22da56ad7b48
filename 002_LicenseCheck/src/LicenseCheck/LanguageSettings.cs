/*
 * Holds the user's interface-language and unit choices, both in memory and in a small key=value
 * file under the roaming application-data folder. The static constructor loads that file once, on
 * first use of the class. SaveChoices updates both properties and rewrites the file.
 * CurrentLanguageCode turns the stored choice into one of three codes, falling back to the UI
 * culture when no explicit choice is set.
 */
using System;
using System.Globalization;
using System.IO;
using Localization;

namespace LicenseCheck;

internal static class LanguageSettings
{
    private static readonly string StateDirectory = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
        StringPool.GetString67(),
        StringPool.GetString68());
    private static readonly string LanguageFile = Path.Combine(StateDirectory, StringPool.GetString113());

    internal static InterfaceLanguage LanguageChoice { get; private set; } = InterfaceLanguage.None;

    internal static Mode UnitChoice { get; private set; } = Mode.Off;

    /// <summary>
    /// Low, Full and Medium map to fixed codes. Any other choice, including None, uses the UI
    /// culture's two-letter code if it is one of the two supported codes, and GetString37
    /// otherwise; this matches the rule in ActivationDialog.
    /// </summary>
    internal static string CurrentLanguageCode()
    {
        if (LanguageChoice == InterfaceLanguage.Low)
        {
            return StringPool.GetString54();
        }

        if (LanguageChoice == InterfaceLanguage.Full)
        {
            return StringPool.GetString70();
        }

        if (LanguageChoice == InterfaceLanguage.Medium)
        {
            return StringPool.GetString37();
        }

        string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        if (language != StringPool.GetString54() && language != StringPool.GetString70())
        {
            return StringPool.GetString37();
        }

        return language;
    }

    internal static void SaveChoices(InterfaceLanguage language, Mode units)
    {
        LanguageChoice = language;
        UnitChoice = units;
        Directory.CreateDirectory(StateDirectory);
        // Writes enum names, which LoadSavedLanguage parses back with Enum.TryParse. The write
        // prefixes and the read keys come from different pool entries, so they must stay
        // consistent for saved choices to load.
        File.WriteAllLines(LanguageFile, new[] { StringPool.GetString114() + language.ToString(), StringPool.GetString115() + units.ToString() });
    }

    static LanguageSettings()
    {
        LoadSavedLanguage();
    }

    /// <summary>
    /// A missing file leaves the defaults in place. Lines without '=' or with unparsable values are
    /// skipped, and any I/O error is swallowed, so a bad file never stops the class from
    /// initializing.
    /// </summary>
    private static void LoadSavedLanguage()
    {
        try
        {
            if (!File.Exists(LanguageFile))
            {
                return;
            }

            foreach (string line in File.ReadAllLines(LanguageFile))
            {
                string[] parts = line.Split(new[] { '=' }, 2);
                if (parts.Length != 2)
                {
                    continue;
                }

                if (parts[0].Equals(StringPool.GetString116(), StringComparison.OrdinalIgnoreCase)
                    && Enum.TryParse(parts[1], out InterfaceLanguage language))
                {
                    LanguageChoice = language;
                }

                if (parts[0].Equals(StringPool.GetString117(), StringComparison.OrdinalIgnoreCase)
                    && Enum.TryParse(parts[1], out Mode units))
                {
                    UnitChoice = units;
                }
            }
        }
        catch
        {
        }
    }
}
