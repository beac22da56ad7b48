/*
 * Holds one editable level row for data binding: an optional id of a level already in the model,
 * an include flag, name, elevation in meters, story-height text, case-insensitive custom groups
 * and per-discipline flags. Include, name, elevation and story height notify through OnChanged,
 * while discipline flags are announced only when AllDisciplines sets them all.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;

namespace JALVIVIK.LevelBuilder;

public sealed class LevelDefinition : INotifyPropertyChanged
{
    public ElementId? ExistingLevelId { get; init; }

    /// <summary>
    /// Fixed once the object is built, since ExistingLevelId is init-only; true marks a row for a
    /// level already in the model.
    /// </summary>
    public bool IsExisting => ExistingLevelId is not null;

    private bool _include = true; public bool Include { get => _include; set { _include = value; OnChanged(); } }
    private string _name = ""; public string Name { get => _name; set { _name = value; OnChanged(); } }
    /// <summary>
    /// Changes under 1e-9 are dropped without notification, so setting 3.0 over 3.0000000001 raises
    /// nothing; Include and Name notify on every set.
    /// </summary>
    private double _elevationMeters; public double ElevationMeters { get => _elevationMeters; set { if (Math.Abs(_elevationMeters - value) < 1e-9) return; _elevationMeters = value; OnChanged(); } }
    /// <summary>
    /// Compared ordinally, so a change of case alone still notifies; the value stays as raw text
    /// here.
    /// </summary>
    private string? _storyHeightText = ""; public string? StoryHeightText { get => _storyHeightText; set { if (string.Equals(_storyHeightText, value, StringComparison.Ordinal)) return; _storyHeightText = value; OnChanged(); } }

    private readonly HashSet<string> _customGroups = new(StringComparer.OrdinalIgnoreCase);
    public HashSet<string> CustomGroups => _customGroups;
    /// <summary>
    /// Sorted so the display text is stable; a set holding "core" and "Atrium" shows "Atrium,
    /// core".
    /// </summary>
    public string CustomGroupsText => _customGroups.Count == 0
        ? "None"
        : string.Join(", ", _customGroups.OrderBy(e => e));

    /// <summary>
    /// Adds a custom group name to the level definition.
    /// </summary>
    public void AddCustomGroup(string name)
    {
        // The set ignores case, so adding "Core" after "core" returns false and raises nothing.
        if (_customGroups.Add(name)) { OnChanged(nameof(CustomGroups)); OnChanged(nameof(CustomGroupsText)); }
    }

    private bool _architecture; public bool Architecture { get => _architecture; set { _architecture = value; } }
    private bool _structure; public bool Structure { get => _structure; set { _structure = value; } }
    private bool _mechanical; public bool Mechanical { get => _mechanical; set { _mechanical = value; } }
    private bool _lighting; public bool Lighting { get => _lighting; set { _lighting = value; } }
    private bool _power; public bool Power { get => _power; set { _power = value; } }
    private bool _plumbing; public bool Plumbing { get => _plumbing; set { _plumbing = value; } }
    private bool _coordination; public bool Coordination { get => _coordination; set { _coordination = value; } }
    private bool _rcp; public bool Rcp { get => _rcp; set { _rcp = value; } }

    /// <summary>
    /// Alias for <see cref="Lighting"/>.
    /// </summary>
    public bool Electrical { get => Lighting; set => Lighting = value; }

    public bool AllDisciplines
    {
        get => Architecture && Structure && Mechanical && Lighting && Power && Plumbing && Coordination && Rcp;
        set
        {
            // The individual setters raise no notification, so every discipline name is announced
            // below after this chained assignment.
            Architecture = Structure = Mechanical = Lighting = Power = Plumbing = Coordination = Rcp = value;
            OnChanged(nameof(Architecture)); OnChanged(nameof(Structure)); OnChanged(nameof(Mechanical));
            OnChanged(nameof(Lighting)); OnChanged(nameof(Power)); OnChanged(nameof(Plumbing));
            OnChanged(nameof(Coordination)); OnChanged(nameof(Rcp));
            OnChanged(nameof(AllDisciplines));
        }
    }

    public string State => IsExisting ? "EXISTING" : "NEW";

    public event PropertyChangedEventHandler? PropertyChanged;
    private void OnChanged([CallerMemberName] string? propertyName = null) => PropertyChanged?.Invoke(this, new(propertyName));
}
