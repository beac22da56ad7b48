/*
 * Declares the scope choice; members default to 0, 1 and 2 in listed order.
 */
namespace JALVIVIK.Quantify;

public enum DataScope
{
    EntireModel,
    ActiveView,
    Selection
}
