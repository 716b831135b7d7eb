/*
 * Contract for an object that produces a single line as an array of strings.
 */
namespace CALRAZO.Protocols
{
    public interface IOrderLine
    {
        string[] CreateLine();
    }
}
