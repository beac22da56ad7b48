/*
 * Two int-backed enums with explicit values, so numeric casts and comparisons stay stable.
 */
namespace LicenseCheck
{
    internal enum InterfaceLanguage : int
    {
        None = 0,
        Low = 1,
        Medium = 2,
        Full = 3,
    }

    internal enum Mode : int
    {
        Off = 0,
        On = 1,
        Auto = 2,
    }
}
