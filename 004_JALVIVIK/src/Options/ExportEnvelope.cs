/*
 * Immutable carrier of the JSON report: the envelope around the rows. Its public getters are what
 * System.Text.Json writes.
 */
namespace Options
{
    internal sealed record ExportEnvelope<TFormat, TVersion, TTitle, TCreated, THeaders, TRows>(TFormat Format, TVersion Version, TTitle Title, TCreated CreatedUtc, THeaders Headers, TRows Rows);
}
