/*
 * Immutable carriers of the JSON report: one keyed record per row, and the envelope around the
 * rows. Their public getters are what System.Text.Json writes.
 */
namespace Options
{
    internal sealed record KeyedRow<TKey, TValue>(TKey Key, TValue Value);

    internal sealed record ExportEnvelope<TFormat, TVersion, TTitle, TCreated, THeaders, TRows>(TFormat Format, TVersion Version, TTitle Title, TCreated CreatedUtc, THeaders Headers, TRows Rows);
}
