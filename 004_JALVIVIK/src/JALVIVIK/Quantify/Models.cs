/*
 * Holds one takeoff row per model element, split into extracted values fixed at construction and
 * editable cost fields that push change notifications, and stores named takeoff profiles in a
 * per-user JSON file. Editable setters route through SetField, which stores the value and raises
 * PropertyChanged; the price and waste setters also announce Total, since it is computed on read.
 * ProfileStore.Save always reads the whole file through Load, replaces the entry with the same
 * name, and rewrites the full list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace JALVIVIK.Quantify;

/// <summary>
/// Row observable pour le grid de quantification.
///
/// Les colonnes extraites sont en init-only (pas de set runtime) — elles
/// empêchent la confusion entre données extraites auto et données business saisies.
/// Les colonnes business sont mutables avec PropertyChanged poussé pour bindings.
/// </summary>
public sealed class QuantRow : INotifyPropertyChanged
{
    /// <summary>
    /// Raised for every editable-field assignment and, for price and waste changes, a second time
    /// for Total.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>UniqueId de l'élément Revit.</summary>
    public string UniqueId { get; init; } = string.Empty;

    /// <summary>Element.Id.Value (Int64).</summary>
    public long ElementId { get; init; }

    // --- Extracted columns (read-only pour le grid ; init-only pour la DTO) ---

    public string Document { get; init; } = string.Empty;
    public string Category { get; init; } = string.Empty;
    public string Family   { get; init; } = string.Empty;
    public string Type     { get; init; } = string.Empty;
    public string Level    { get; init; } = string.Empty;
    public string Mark     { get; init; } = string.Empty;

    /// <summary>Quantité extraite du paramètre BIM ou calculée (m², m³, pcs, kg…).</summary>
    public double Quantity { get; init; }

    /// <summary>Unité BIM (m², m³, pcs, kg, m…).</summary>
    public string QuantityUnit { get; init; } = "pcs";

    /// <summary>Dict<string, string> des autres paramètres.</summary>
    public Dictionary<string, string> Parameters { get; init; } = new();

    // --- Business columns (mutables) ---

    public string CostCode    { get => _costCode;    set => SetField(ref _costCode,    value, nameof(CostCode)); }
    public string ItemName    { get => _itemName;    set => SetField(ref _itemName,    value, nameof(ItemName)); }
    public string Unit        { get => _unit;        set => SetField(ref _unit,        value, nameof(Unit)); }
    /// <summary>
    /// Total has no backing field, so without this extra notification a bound Total column would
    /// keep showing the old amount after a price edit.
    /// </summary>
    public double UnitPrice   { get => _unitPrice;   set { SetField(ref _unitPrice, value, nameof(UnitPrice)); OnPropertyChanged(nameof(Total)); } }
    /// <summary>
    /// WastePercent is a fraction applied as (1 + WastePercent): Quantity 10, WastePercent 0.1 and
    /// UnitPrice 20 give 10 × 1.1 × 20 = 220.
    /// </summary>
    public double WastePercent{ get => _wastePercent; set { SetField(ref _wastePercent, value, nameof(WastePercent)); OnPropertyChanged(nameof(Total)); } }
    public string Supplier    { get => _supplier;    set => SetField(ref _supplier,    value, nameof(Supplier)); }
    public string Status      { get => _status;      set => SetField(ref _status,      value, nameof(Status)); }
    public string Notes       { get => _notes;       set => SetField(ref _notes,       value, nameof(Notes)); }

    /// <summary>Total HT = Quantity × (1 + WastePercent) × UnitPrice.</summary>
    public double Total => Quantity * (1.0 + WastePercent) * UnitPrice;

    // --- INotifyPropertyChanged helpers ───────────────────────────────────

    private string _costCode    = string.Empty;
    private string _itemName    = string.Empty;
    private string _unit        = string.Empty;
    private double _unitPrice;
    private double _wastePercent;
    private string _supplier    = string.Empty;
    private string _status      = string.Empty;
    private string _notes       = string.Empty;

    /// <summary>
    /// Assigns and notifies unconditionally, so setting a field to its current value still raises
    /// PropertyChanged.
    /// </summary>
    private void SetField<TVal>(ref TVal field, TVal value, string propertyName)
    {
        field = value;
        OnPropertyChanged(propertyName);
    }

    /// <summary>
    /// Every caller here passes the name explicitly, so the CallerMemberName default is not relied
    /// on.
    /// </summary>
    private void OnPropertyChanged([CallerMemberName] string? propName = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
}

/// <summary>
/// Business data transitoire.
/// </summary>
public sealed record BusinessData(
    string CostCode,
    string ItemName,
    string Unit,
    double UnitPrice,
    double WastePercent,
    string Supplier,
    string Status,
    string Notes
);

/// <summary>
/// Profil de quantification nominal. Stocké dans profiles.json sous %APPDATA%.
/// </summary>
public sealed record QuantProfile(
    string Name,
    List<long> CategoryIds,
    List<string> ParameterKeys
);

/// <summary>
/// Persistance JSON locale des profils.
/// </summary>
public static class ProfileStore
{
    /// <summary>
    /// Resolves under the current user's application data folder, so each user has a separate
    /// profile list.
    /// </summary>
    private static readonly string _dataDir = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
        "ElvoriaPlugins", "Quantify");

    private static readonly string _path = Path.Combine(_dataDir, "profiles.json");

    /// <summary>
    /// Returns a fresh, empty list when the file is missing, deserializes to null, or reading or
    /// parsing throws, so callers never receive null.
    /// </summary>
    public static List<QuantProfile> Load()
    {
        try
        {
            if (!File.Exists(_path)) return new List<QuantProfile>();
            var json = File.ReadAllText(_path);
            return JsonSerializer.Deserialize<List<QuantProfile>>(json) ?? new List<QuantProfile>();
        }
        catch { return new List<QuantProfile>(); }
    }

    public static void Save(QuantProfile profile)
    {
        var all = Load();
        // Names match case-insensitively, so saving "Walls" replaces an existing "walls" and the
        // list keeps one profile per name, appended at the end.
        all.RemoveAll(p => p.Name.Equals(profile.Name, StringComparison.OrdinalIgnoreCase));
        all.Add(profile);
        // Creates the folder on the first save and does nothing if it already exists, so the write
        // below has a target directory.
        Directory.CreateDirectory(_dataDir);
        File.WriteAllText(_path, JsonSerializer.Serialize(all, new JsonSerializerOptions { WriteIndented = true }));
    }
}
