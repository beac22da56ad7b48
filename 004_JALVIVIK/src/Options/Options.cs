/*
 * Declares internal mode and level choices; Level runs from Lowest at 0 to High at 3.
 */
namespace Options;

internal enum Mode
{
    Primary,
    Secondary,
    Tertiary
}

internal enum Level
{
    Lowest,
    Low,
    Medium,
    High
}
