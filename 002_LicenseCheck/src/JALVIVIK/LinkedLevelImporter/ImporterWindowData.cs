/*
 * Holds the data bound to the level import dialog: link choices, one row per linked level, and the
 * view disciplines to pick from. Each row works out its display text from the source level, its
 * host elevation and an optional host match. Only Action and Selected raise PropertyChanged, so
 * the other row values stay fixed once a row is built.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

using LicenseCheck;

namespace JALVIVIK.LinkedLevelImporter
{
    public sealed class LinkChoice
    {
        public RevitLinkInstance Instance { get; init; }
        public Document LinkDocument { get; init; }
        public string Caption { get; init; } = "";
        /// <summary>
        /// Returning Caption lets a list show the link without an item template.
        /// </summary>
        public override string ToString() => Caption;
    }

    public sealed class ImportRow : INotifyPropertyChanged
    {
        public Level Source { get; init; }
        public double HostElevation { get; init; }
        public Level? Match { get; init; }
        public Document HostDocument { get; init; }

        public string SourceName => Source.Name;
        public string ElevationText => UnitFormatter.FormatLength(HostElevation, HostDocument, 3);
        public string MatchText => Match is null
            ? "(no match in host)"
            : $"{Match.Name}  ({UnitFormatter.FormatLength(Match.Elevation, HostDocument, 3)})";
        /// <summary>
        /// No match gives the key Missing. A match whose name equals the source name exactly
        /// (case-sensitive) gives Match found, and any other match gives Elevation close.
        /// </summary>
        public string Status => Translator.TranslateOrdinal(Match is null
            ? "Missing"
            : (Match.Name == Source.Name ? "Match found" : "Elevation close"));

        private string _action = "";
        public string Action {
            get => _action;
            // The event fires on every set, even when the value is unchanged, so a bound cell
            // updates when code changes the action.
            set { _action = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Action))); }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
    }

    public sealed class DisciplineOption : INotifyPropertyChanged
    {
        public string Name { get; init; } = "";
        public ViewFamily Family { get; init; }
        private bool _selected;
        public bool Selected {
            get => _selected;
            set { _selected = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Selected))); }
        }
        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
