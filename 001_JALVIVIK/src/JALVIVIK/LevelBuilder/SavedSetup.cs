namespace JALVIVIK.LevelBuilder
{
    /// <summary>
    /// Holds the three names LoadSavedSetups reads for a discipline, in the order view type,
    /// template, sub-discipline. As a record, it compares by value.
    /// </summary>
    public sealed record SavedSetup(string ViewType, string Template, string SubDiscipline);
}
