/*
 * Bindable choice items for the category and parameter pickers. Identity fields are set once at
 * creation, and only Selected can change afterwards. A change to Selected raises PropertyChanged
 * so WPF checkboxes stay in step.
 */
using System.ComponentModel;
using App.Resources;
using Autodesk.Revit.DB;

namespace JALVIVIK.Quantify;

public sealed class CategoryChoice : INotifyPropertyChanged
{
    /// <summary>
    /// Defaults to the invalid id, so a choice created without an Id never points at a real
    /// category.
    /// </summary>
    private readonly ElementId _id = ElementId.InvalidElementId;
    private readonly string _name = StringTable.Text3();
    private bool _selected;

    public ElementId Id { get => _id; init => _id = value; }
    public string Name { get => _name; init => _name = value; }
    public int Count { get; init; }
    /// <summary>
    /// The event fires on every set, even when the value does not change.
    /// </summary>
    public bool Selected { get => _selected; set { _selected = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(StringTable.CachedString494())); } }
    public event PropertyChangedEventHandler? PropertyChanged;
}

public sealed class ParameterChoice : INotifyPropertyChanged
{
    private readonly string _key = StringTable.Text3();
    private readonly string _name = StringTable.Text3();
    private bool _selected;

    /// <summary>
    /// Key is the encoded owner-and-id string that Rows later passes to ResolveParameter, so it
    /// must not be changed after creation.
    /// </summary>
    public string Key { get => _key; init => _key = value; }
    public string Name { get => _name; init => _name = value; }
    public bool Selected { get => _selected; set { _selected = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(StringTable.CachedString494())); } }
    public event PropertyChangedEventHandler? PropertyChanged;
}
