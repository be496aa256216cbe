/*
 * Declares one read-write flag, isInlet, for views that implement it.
 */
namespace Pelvirel.Valvestar.UI
{
    public interface IConnectionView
    {
        bool isInlet { get; set; }
    }
}
