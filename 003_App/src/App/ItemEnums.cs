/*
 * Declares two enums; each first member is zero, so an uninitialised value defaults to it.
 */
namespace App;

enum ItemState
{
    Unset,
    Active,
    Closed
}

enum ItemKind
{
    Unknown,
    Pending,
    Shipped,
    Delivered,
    Returned
}
