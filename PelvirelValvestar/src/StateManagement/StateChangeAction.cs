/*
 * Two-member enum where Add is zero, and so the default, and Remove is one.
 */
namespace Pelvirel.Valvestar.StateManagement
{
    public enum StateChangeAction
    {
        Add,
        Remove
    }
}
