/*
 * Immutable counts returned by a level build, each defaulting to zero.
 */
namespace JALVIVIK.LevelBuilder;

public sealed record BuildReport(int Levels = 0, int Views = 0, int Skipped = 0, int Conflicts = 0);
